/*
 * Callback type invoked with one AudioChannel value and returning nothing.
 */
using Il2CppDummyDll;

[Token(Token = "0x20004BC")]
public delegate void ReadContext(AudioChannel value);
