/*
 * Callback type that takes one RelayHost value and returns void.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000732")]
public delegate void ItemHandler(RelayHost value);
