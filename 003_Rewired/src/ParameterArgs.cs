/*
 * Callback type invoked with one ViewController value and returning nothing.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000794")]
public delegate void ParameterArgs(ViewController value);
