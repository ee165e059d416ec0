/*
 * Callback type that receives one EventRouter value and returns void.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000844")]
public delegate void LoadHandler(EventRouter value);
