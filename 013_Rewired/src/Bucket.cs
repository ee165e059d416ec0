/*
 * Holds a bucket's item count, version, mode-typed header, length and an array of cache entries,
 * plus a nested header struct passed by reference to load and save.
 */
using System;

internal class Bucket
{
    internal int ItemCount;

    internal int Version;

    public PortMode Header;

    public int Length;

    internal static Bucket.HeaderInfo EmptyHeader()
    {
        // default sets every field to zero, so Address is IntPtr.Zero and Owner is PortMode's zero
        // value.
        return default(Bucket.HeaderInfo);
    }

    public CacheEntry2[] Entries { get; set; }

    internal void LoadHeader(ref Bucket.HeaderInfo n)
    {
    }

    internal void SaveHeader(ref Bucket.HeaderInfo n)
    {
    }

    internal struct HeaderInfo
    {
        internal void Validate()
        {
        }

        public int Id;

        public int Size;

        public PortMode Owner;

        public int Offset;

        public int Revision;

        public IntPtr Address;
    }
}
