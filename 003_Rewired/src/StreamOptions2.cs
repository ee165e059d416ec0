/*
 * Callback type taking one ConnectionHandler value and returning void.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000556")]
public delegate void StreamOptions2(ConnectionHandler value);
