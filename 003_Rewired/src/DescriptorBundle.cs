/*
 * Holds a title and an active NativeHandle8 as settable properties; nullable warnings are off.
 */
#nullable disable
public class DescriptorBundle
{
	public string Title { get; set; }

	public NativeHandle8 ActiveDescriptor { get; set; }
}
