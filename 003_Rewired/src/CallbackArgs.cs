/*
 * Callback type invoked with one ObservableState value; it returns no result.
 */
using Il2CppDummyDll;

[Token(Token = "0x200070C")]
public delegate void CallbackArgs(ObservableState value);
