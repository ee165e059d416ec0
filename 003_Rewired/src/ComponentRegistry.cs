/// <summary>
/// Groups three publicly settable handles, with no checks or links between them.
/// </summary>
public class ComponentRegistry
{
    public NativeHandle8 LeadComponent { get; set; }

    public NativeHandle8 TrailingComponent { get; set; }

    public NativeHandle8 SpareComponent { get; set; }
}
