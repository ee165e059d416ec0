/// <summary>
/// Adds item-count and offset fields to a NativeBuffer, each with a read-only property.
/// </summary>
internal class BufferInfo : Rewired.Utils.Classes.Data.NativeBuffer {
    private int itemCount;
    private int offset;

    public int ItemCount { get { return 0; } }
    public int Offset { get { return 0; } }
}
