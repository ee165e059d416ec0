/*
 * Gives three primitive kinds fixed integer codes that are not consecutive.
 */
namespace System.Runtime.Serialization.Formatters.Binary
{
    internal enum InternalPrimitiveType
    {
        Boolean = 1,
        Byte = 2,
        Int32 = 8,
    }
}
