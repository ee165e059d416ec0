/*
 * Callback type that takes one ServiceEndpoint value and returns void.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000499")]
public delegate void RequestArgs(ServiceEndpoint value);
