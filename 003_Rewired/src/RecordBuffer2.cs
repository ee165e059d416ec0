/// <summary>
/// Keeps one NativeHandle8 and one uint and exposes them under many names. Every Get* method and
/// property getter returns one of the two fields, and every Set*, Attach* and property setter
/// overwrites one of them. Because the names share storage, a write through any of them is what
/// every reader of that field sees next: SetPriority(7) followed by GetRank() returns 7, and
/// Timeout then also reads 7. No call order is required, nothing is checked, and the last write
/// wins.
/// </summary>
public class RecordBuffer2
{
    /// <summary>
    /// The only handle slot. GetParent, GetNext, GetRoot and the other handle getters all return
    /// this same value, and each Attach* method replaces it. Until one of them is called it holds
    /// the default value of NativeHandle8.
    /// </summary>
    private NativeHandle8 owner;

    /// <summary>
    /// The only numeric slot, starting at 0, behind every uint getter and Set* method. Since
    /// SetBufferSize, SetOffset, SetLimit and the rest all overwrite it, setting one erases what
    /// another set: SetLength(10) then SetIndex(3) leaves GetMaxLength() at 3.
    /// </summary>
    private uint timeout;

    public NativeHandle8 GetNode(){
        return owner;
    }

    public uint GetQuota(){
        return timeout;
    }

    public void SetRevisionCount(uint value){
        timeout = value;
    }

    public NativeHandle8 GetParent(){
        return owner;
    }

    public void SetBufferSize(uint value){
        timeout = value;
    }

    public uint GetCapacity(){
        return timeout;
    }

    public void SetRetryLimit(uint value){
        timeout = value;
    }

    public NativeHandle8 GetChild(){
        return owner;
    }

    /// <summary>
    /// Property view of the same uint the Get* and Set* methods use. Assigning Timeout = 30 makes
    /// GetCapacity() and GetEpoch() return 30.
    /// </summary>
    public uint Timeout{
        get{
            return timeout;
        }
        set
        {
            timeout = value;
        }
    }

    public uint GetHeaderSize(){
        return timeout;
    }

    public void SetPriority(uint value){
        timeout = value;
    }

    public void SetOffset(uint value){
        timeout = value;
    }

    public uint GetPageCount(){
        return timeout;
    }

    public NativeHandle8 GetPrimary(){
        return owner;
    }

    public uint GetBitmask(){
        return timeout;
    }

    /// <summary>
    /// Replaces the handle for all readers. AttachSource(a) then AttachTarget(b) makes both
    /// GetPrimary() and GetSecondary() return b; a is no longer held.
    /// </summary>
    public void AttachSource(NativeHandle8 value){
        owner = value;
    }

    public uint GetEpoch(){
        return timeout;
    }

    public void AttachTarget(NativeHandle8 value){
        owner = value;
    }

    public void SetChecksum(uint value){
        timeout = value;
    }

    public void AttachHead(NativeHandle8 value){
        owner = value;
    }

    public uint GetRank(){
        return timeout;
    }

    public NativeHandle8 GetSecondary(){
        return owner;
    }

    public NativeHandle8 GetFallback(){
        return owner;
    }

    public NativeHandle8 GetDefault(){
        return owner;
    }

    public uint GetCheckpoint(){
        return timeout;
    }

    public uint GetMask(){
        return timeout;
    }

    public void AttachTail(NativeHandle8 value){
        owner = value;
    }

    public NativeHandle8 GetCurrent(){
        return owner;
    }

    public NativeHandle8 GetPrevious(){
        return owner;
    }

    public void AttachCursor(NativeHandle8 value){
        owner = value;
    }

    public uint GetCursorPosition(){
        return timeout;
    }

    public uint GetSequence(){
        return timeout;
    }

    public uint GetFingerprint(){
        return timeout;
    }

    public uint GetGeneration(){
        return timeout;
    }

    public void AttachAnchor(NativeHandle8 value){
        owner = value;
    }

    public void AttachBuffer(NativeHandle8 value){
        owner = value;
    }

    /// <summary>
    /// Overwrites the shared uint with no range check, so any value from 0 to 4294967295 is stored
    /// as given and read back unchanged by every uint getter.
    /// </summary>
    public void SetThreshold(uint value){
        timeout = value;
    }

    public void SetDelay(uint value){
        timeout = value;
    }

    public void SetAlignment(uint value){
        timeout = value;
    }

    public NativeHandle8 GetNext(){
        return owner;
    }

    public void SetSpan(uint value){
        timeout = value;
    }

    public uint GetTimestamp(){
        return timeout;
    }

    public void AttachEntry(NativeHandle8 value){
        owner = value;
    }

    public void SetLength(uint value){
        timeout = value;
    }

    public void SetIndex(uint value){
        timeout = value;
    }

    public void SetDepth(uint value){
        timeout = value;
    }

    public uint GetRevision(){
        return timeout;
    }

    public NativeHandle8 GetFirst(){
        return owner;
    }

    public uint GetVersionNumber(){
        return timeout;
    }

    public NativeHandle8 GetLast(){
        return owner;
    }

    public NativeHandle8 GetRoot(){
        return owner;
    }

    public uint GetBaseOffset(){
        return timeout;
    }

    public void SetWeight(uint value){
        timeout = value;
    }

    public uint GetSignature(){
        return timeout;
    }

    public NativeHandle8 GetLeaf(){
        return owner;
    }

    public uint GetSlotIndex(){
        return timeout;
    }

    public void SetStride(uint value){
        timeout = value;
    }

    public NativeHandle8 GetTemplate(){
        return owner;
    }

    public void SetMarker(uint value){
        timeout = value;
    }

    public uint GetMaxLength(){
        return timeout;
    }

    public void SetSerial(uint value){
        timeout = value;
    }

    public uint GetMinimumSize(){
        return timeout;
    }

    public void AttachPacket(NativeHandle8 value){
        owner = value;
    }

    public void AttachRecord(NativeHandle8 value){
        owner = value;
    }

    public void SetBlockSize(uint value){
        timeout = value;
    }

    public uint GetRetryCount(){
        return timeout;
    }

    public void SetTickRate(uint value){
        timeout = value;
    }

    /// <summary>
    /// Property view of the shared handle. A value set here is returned by GetFirst(), GetLast()
    /// and every other handle getter until a later Attach* call or Owner write replaces it.
    /// </summary>
    public NativeHandle8 Owner{
        get{
            return owner;
        }
        set
        {
            owner = value;
        }
    }

    public uint GetPendingCount(){
        return timeout;
    }

    public void AttachSlot(NativeHandle8 value){
        owner = value;
    }

    public void AttachFrame(NativeHandle8 value){
        owner = value;
    }

    public void AttachContext(NativeHandle8 value){
        owner = value;
    }

    public void SetLimit(uint value){
        timeout = value;
    }

    public NativeHandle8 GetProvider(){
        return owner;
    }

    public uint GetReadOffset(){
        return timeout;
    }

    public uint GetWriteOffset(){
        return timeout;
    }

    public NativeHandle8 GetResolver(){
        return owner;
    }

    public void SetFlagMask(uint value){
        timeout = value;
    }

    public void SetWindowSize(uint value){
        timeout = value;
    }

    public void AttachHandler(NativeHandle8 value){
        owner = value;
    }

    public NativeHandle8 GetFactory(){
        return owner;
    }

    public void AttachSession(NativeHandle8 value){
        owner = value;
    }

    public NativeHandle8 GetAdapter(){
        return owner;
    }

    public NativeHandle8 GetWrapper(){
        return owner;
    }

    /// <summary>
    /// Shares storage with SetColumnCount. SetRowCount(4) followed by SetColumnCount(8) leaves a
    /// single stored value, 8, so the row count cannot be read back afterwards.
    /// </summary>
    public void SetRowCount(uint value){
        timeout = value;
    }

    public void SetColumnCount(uint value){
        timeout = value;
    }

    public NativeHandle8 GetDescriptor(){
        return owner;
    }

    /// <summary>
    /// Returns the shared handle like the other handle getters. It reflects whichever Attach* call
    /// or Owner write happened last.
    /// </summary>
    public NativeHandle8 GetPrototype(){
        return owner;
    }
}
