/*
 * Callback type taking a ContentHolder value and giving back nothing.
 */
using Il2CppDummyDll;

[Token(Token = "0x200049D")]
public delegate void MessageArgs(ContentHolder value);
