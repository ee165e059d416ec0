namespace System.Net
{
    /// <summary>
    /// How CertUsageMatch.Usage's identifiers combine: all must be present, or any one.
    /// </summary>
    internal enum CertUsage
    {
        MatchTypeAnd = 0,
        MatchTypeOr = 1
    }
}
