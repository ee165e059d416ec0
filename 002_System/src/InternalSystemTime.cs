namespace System {
    /// <summary>
    /// The system time as PAL.DateTime_GetSystemTime fills it: eight 16-bit fields.
    /// </summary>
    internal struct InternalSystemTime {
        internal ushort Year;
        internal ushort Month;
        internal ushort DayOfWeek;
        internal ushort Day;
        internal ushort Hour;
        internal ushort Minute;
        internal ushort Second;
        internal ushort Millisecond;
    }
}
