// Stand-in for the attributes a metadata dump tool writes onto recovered code (Il2CppDummyDll):
// they only record the original metadata token, field offset and code address, and nothing reads
// them.
using System;

namespace Il2CppDummyDll
{
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public class TokenAttribute : Attribute
    {
        public string Token;
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = false)]
    public class FieldOffsetAttribute : Attribute
    {
        public string Offset;
    }

    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public class AddressAttribute : Attribute
    {
        public string RVA;
        public string Offset;
        public string VA;
    }
}
