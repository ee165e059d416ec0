/// <summary>
/// Holds one unsigned 32-bit value shared by every member: all 27 WriteSlot methods assign
/// CurrentValue and all 29 ReadSlot methods return it. Slot numbers therefore select no separate
/// storage, and reads and writes with different numbers act on the same value. The last write,
/// through any slot or through the property setter, is what every later read returns. No call order
/// is required, and before any write each read returns 0, the default for uint.
/// </summary>
public class CounterState
{
    /// <summary>
    /// The only state in the class. Callers may set it directly, which has the same effect as
    /// calling any WriteSlot method.
    /// </summary>
    public uint CurrentValue { get; set; }

    /// <summary>
    /// Returns the shared value, not a value kept for slot 01. It returns whatever the most recent
    /// write stored, whichever slot number that write used.
    /// </summary>
    public uint ReadSlot01() { return CurrentValue; }

    /// <summary>
    /// Overwrites the shared value for every slot. For example, WriteSlot01(5) then WriteSlot02(9)
    /// makes ReadSlot01, ReadSlot02 and every other ReadSlot return 9.
    /// </summary>
    public void WriteSlot01(uint value) { CurrentValue = value; }

    public void WriteSlot02(uint value) { CurrentValue = value; }

    public uint ReadSlot02() { return CurrentValue; }

    public void WriteSlot03(uint value) { CurrentValue = value; }

    public void WriteSlot04(uint value) { CurrentValue = value; }

    public void WriteSlot05(uint value) { CurrentValue = value; }

    public uint ReadSlot03() { return CurrentValue; }

    public void WriteSlot06(uint value) { CurrentValue = value; }

    public void WriteSlot07(uint value) { CurrentValue = value; }

    public uint ReadSlot04() { return CurrentValue; }

    public uint ReadSlot05() { return CurrentValue; }

    public uint ReadSlot06() { return CurrentValue; }

    public void WriteSlot08(uint value) { CurrentValue = value; }

    public uint ReadSlot07() { return CurrentValue; }

    public uint ReadSlot08() { return CurrentValue; }

    public uint ReadSlot09() { return CurrentValue; }

    /// <summary>
    /// As with every writer, the value is stored unchanged. A uint parameter cannot hold a negative
    /// number, so no range check is needed here.
    /// </summary>
    public void WriteSlot09(uint value) { CurrentValue = value; }

    public uint ReadSlot10() { return CurrentValue; }

    public void WriteSlot10(uint value) { CurrentValue = value; }

    public void WriteSlot11(uint value) { CurrentValue = value; }

    public uint ReadSlot11() { return CurrentValue; }

    public uint ReadSlot12() { return CurrentValue; }

    public void WriteSlot12(uint value) { CurrentValue = value; }

    public void WriteSlot13(uint value) { CurrentValue = value; }

    public uint ReadSlot13() { return CurrentValue; }

    public uint ReadSlot14() { return CurrentValue; }

    public void WriteSlot14(uint value) { CurrentValue = value; }

    public uint ReadSlot15() { return CurrentValue; }

    public uint ReadSlot16() { return CurrentValue; }

    public void WriteSlot15(uint value) { CurrentValue = value; }

    public void WriteSlot16(uint value) { CurrentValue = value; }

    public void WriteSlot17(uint value) { CurrentValue = value; }

    public uint ReadSlot17() { return CurrentValue; }

    public uint ReadSlot18() { return CurrentValue; }

    public uint ReadSlot19() { return CurrentValue; }

    public uint ReadSlot20() { return CurrentValue; }

    public uint ReadSlot21() { return CurrentValue; }

    public uint ReadSlot22() { return CurrentValue; }

    public void WriteSlot18(uint value) { CurrentValue = value; }

    public uint ReadSlot23() { return CurrentValue; }

    public uint ReadSlot24() { return CurrentValue; }

    public void WriteSlot19(uint value) { CurrentValue = value; }

    public void WriteSlot20(uint value) { CurrentValue = value; }

    public void WriteSlot21(uint value) { CurrentValue = value; }

    public void WriteSlot22(uint value) { CurrentValue = value; }

    public uint ReadSlot25() { return CurrentValue; }

    public void WriteSlot23(uint value) { CurrentValue = value; }

    public void WriteSlot24(uint value) { CurrentValue = value; }

    public uint ReadSlot26() { return CurrentValue; }

    public uint ReadSlot27() { return CurrentValue; }

    public void WriteSlot25(uint value) { CurrentValue = value; }

    public void WriteSlot26(uint value) { CurrentValue = value; }

    public uint ReadSlot28() { return CurrentValue; }

    public void WriteSlot27(uint value) { CurrentValue = value; }

    /// <summary>
    /// The highest-numbered reader, which also returns CurrentValue. Reader and writer numbers do
    /// not pair up, since there are 29 readers and 27 writers.
    /// </summary>
    public uint ReadSlot29() { return CurrentValue; }
}
