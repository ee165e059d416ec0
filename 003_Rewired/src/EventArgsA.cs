/*
 * Callback type that takes one ObjectState value and returns nothing.
 */
using Il2CppDummyDll;

[Token(Token = "0x20008C0")]
public delegate void EventArgsA(ObjectState value);
