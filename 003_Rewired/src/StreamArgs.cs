/*
 * Callback type that receives one DataSourceAdapter value and returns nothing.
 */
using Il2CppDummyDll;

[Token(Token = "0x200049B")]
public delegate void StreamArgs(DataSourceAdapter value);
