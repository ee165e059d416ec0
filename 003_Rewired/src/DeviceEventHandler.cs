/*
 * Delegate type for void callbacks that receive one ChannelAdapter argument.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000558")]
public delegate void DeviceEventHandler(ChannelAdapter adapter);
