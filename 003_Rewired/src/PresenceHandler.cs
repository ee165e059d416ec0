/*
 * Callback type that takes one TimedNodeStore value and returns void.
 */
using Il2CppDummyDll;

[Token(Token = "0x200071E")]
public delegate void PresenceHandler(TimedNodeStore value);
