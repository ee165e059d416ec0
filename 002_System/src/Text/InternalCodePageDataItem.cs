/*
 * Describes a code page by number, raw webName pointer and maxCharSize.
 */
namespace System.Text
{
    internal struct InternalCodePageDataItem
    {
        internal int codePage;
        internal unsafe char* webName;
        internal int maxCharSize;
    }
}
