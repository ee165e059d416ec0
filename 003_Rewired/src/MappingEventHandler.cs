/*
 * Delegate type for void callbacks taking a single RecordSource argument.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000738")]
public delegate void MappingEventHandler(RecordSource source);
