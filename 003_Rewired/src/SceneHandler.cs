/*
 * Callback type invoked with one RecordCache2 value; it returns void.
 */
using Il2CppDummyDll;

[Token(Token = "0x20007EA")]
public delegate void SceneHandler(RecordCache2 value);
