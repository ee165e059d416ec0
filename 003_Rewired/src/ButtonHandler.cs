/*
 * Callback type that receives one ButtonArgs value and returns nothing.
 */
using Il2CppDummyDll;

[Token(Token = "0x200065A")]
public delegate void ButtonHandler(ButtonArgs value);
