namespace System.Globalization {
    /// <summary>
    /// The user's date and time format overrides, filled by UserOverrides.GetDTFIUserValues.
    /// </summary>
    internal struct DTFIUserOverrideValues {
    }
}
