/*
 * Delegate type for void callbacks taking a single MessageChannel2 argument.
 */
using Il2CppDummyDll;

[Token(Token = "0x20007E2")]
public delegate void InputEventHandler(MessageChannel2 channel);
