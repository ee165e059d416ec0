/*
 * Callback type receiving a DataChannel4 value and returning nothing.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000683")]
public delegate void ProfileHandler(DataChannel4 value);
