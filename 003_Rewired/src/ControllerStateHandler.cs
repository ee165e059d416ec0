/*
 * Delegate type for void callbacks that receive one RecordEntry argument.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000736")]
public delegate void ControllerStateHandler(RecordEntry entry);
