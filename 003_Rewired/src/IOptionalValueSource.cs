/*
 * Internal contract exposing a value both as a boxed object and as a nullable NativeResult.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200047C")]
internal interface IOptionalValueSource
{
    [Token(Token = "0x1700059B")]
    object Value { [Token(Token = "0x600A563")] get; }
    [Token(Token = "0x600A564")]
    Nullable<NativeResult> GetNullableValue();
}
