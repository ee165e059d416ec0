/*
 * Callback type that receives a PacketChannel5 value and returns nothing.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000883")]
public delegate void HashOptions(PacketChannel5 value);
