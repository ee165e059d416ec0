/*
 * Holds a type name paired with an integer assemId, with no behaviour.
 */
namespace System.Runtime.Serialization.Formatters.Binary
{
    internal struct BinaryObjectUser
    {
        internal string typeName;
        internal int assemId;
    }
}
