/*
 * Callback type invoked with one SessionStateHost value and returning nothing.
 */
using Il2CppDummyDll;

[Token(Token = "0x20004C2")]
public delegate void ListenerContext(SessionStateHost value);
