/*
 * Callback type invoked with one ValueSource value; no result is returned.
 */
using Il2CppDummyDll;

[Token(Token = "0x200078C")]
public delegate void MethodArgs(ValueSource value);
