/*
 * Callback type invoked with one ComponentCache value and returning void.
 */
using Il2CppDummyDll;

[Token(Token = "0x200087F")]
public delegate void GridEventArgs(ComponentCache value);
