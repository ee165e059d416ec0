/*
 * Given a ViewState, returns a ValueResult and must assign the out byte[] payload.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000614")]
public delegate ValueResult RequestResponseHandler(ViewState value, out byte[] payload);
