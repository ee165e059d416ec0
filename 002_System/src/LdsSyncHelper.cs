/*
 * Returns the current value of the referenced int slot through a virtual method.
 */
namespace System {
    using System.Runtime.CompilerServices;

    internal class LdsSyncHelper {
        virtual internal int Get(ref int slot) {
            return slot;
        }
    }
}
