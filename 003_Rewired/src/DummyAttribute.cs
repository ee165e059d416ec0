using System;
using UnityEngine;

/// <summary>
/// Backed by int with explicit values, so a stored or passed number keeps its meaning even if
/// members are reordered. Off is 0, which is also default(BroadcastMode).
/// </summary>
[Il2CppDummyDll.Token(Token = "0x20003AB")]
public enum BroadcastMode : int
{
    [Il2CppDummyDll.Token(Token = "0x4001471")] Off = 0,
    [Il2CppDummyDll.Token(Token = "0x4001472")] Broadcast = 1
}

/// <summary>
/// Like the other internal delegates here, this one takes an nint. That is a pointer-sized integer
/// rather than a managed object, so the garbage collector does not track any memory it refers to.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x2000727")]
internal delegate void NativeHandler01(nint data);

/// <summary>
/// Unlike the void callbacks that take nint, this one returns a NativeStatus, so the caller gets a
/// result back from the invoked handler.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x20004E6")]
internal delegate NativeStatus Handle(nint data);

/// <summary>
/// Except for RecordHeader2, every public delegate in this file takes one typed argument, while
/// every internal one takes nint.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x200087D")]
public delegate void ListEventArgs(KeyedReference data);

/// <summary>
/// Each named member other than NoFlags is a single bit, so members combine with bitwise OR:
/// FriendsList | Presence gives 2 | 4 = 6, and (6 &amp; Presence) != 0 is true. NoFlags is 0, so
/// HasFlag(NoFlags) is true for every value.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x2000863")]
[Flags]
public enum DataValue : int
{
    [Il2CppDummyDll.Token(Token = "0x400275D")] NoFlags = 0,
    [Il2CppDummyDll.Token(Token = "0x400275E")] BasicProfile = 1,
    [Il2CppDummyDll.Token(Token = "0x400275F")] FriendsList = 2,
    [Il2CppDummyDll.Token(Token = "0x4002760")] Presence = 4,
    [Il2CppDummyDll.Token(Token = "0x4002761")] FriendsManagement = 8
}

[Il2CppDummyDll.Token(Token = "0x2000505")]
internal delegate void EventCallback(nint data);

[Il2CppDummyDll.Token(Token = "0x2000682")]
internal delegate void NativeHandler03(nint data);

[Il2CppDummyDll.Token(Token = "0x20008BC")]
public delegate void EventArgsB(PropertyBag3 data);

[Il2CppDummyDll.Token(Token = "0x200054F")]
internal delegate void FieldDescriptor(nint data);

[Il2CppDummyDll.Token(Token = "0x2000555")]
internal delegate void CallbackInfo2(nint data);

[Il2CppDummyDll.Token(Token = "0x2000726")]
public delegate void ObjectHandler03(RecordEntry2 data);

[Il2CppDummyDll.Token(Token = "0x20004E0")]
internal delegate void NativeCallbackOptions(nint data);

[Il2CppDummyDll.Token(Token = "0x2000846")]
public delegate void ObjectHandler04(TextAnchor data);

[Il2CppDummyDll.Token(Token = "0x2000549")]
internal delegate void TypeInfo(nint data);

/// <summary>
/// Public is 0, so an unset ChannelState field reads as Public.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x20006D3")]
public enum ChannelState : int
{
    [Il2CppDummyDll.Token(Token = "0x4002366")] Public = 0,
    [Il2CppDummyDll.Token(Token = "0x4002367")] Private = 1
}

/// <summary>
/// None is 0 and is the default; the other two members are 1 and 2.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x2000456")]
public enum ConnectionRole : int
{
    [Il2CppDummyDll.Token(Token = "0x4001BAB")] None = 0,
    [Il2CppDummyDll.Token(Token = "0x4001BAC")] Client = 1,
    [Il2CppDummyDll.Token(Token = "0x4001BAD")] HostAndClient = 2
}

/// <summary>
/// Members run without gaps from 0 to 12, so an int cast to this type names a language only for 0
/// through 12. English, at 0, is the default.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x20003B7")]
public enum GameLanguage : int
{
    [Il2CppDummyDll.Token(Token = "0x40016DD")] English = 0,
    [Il2CppDummyDll.Token(Token = "0x40016DE")] Latam = 1,
    [Il2CppDummyDll.Token(Token = "0x40016DF")] Brazilian = 2,
    [Il2CppDummyDll.Token(Token = "0x40016E0")] Portuguese = 3,
    [Il2CppDummyDll.Token(Token = "0x40016E1")] Korean = 4,
    [Il2CppDummyDll.Token(Token = "0x40016E2")] Russian = 5,
    [Il2CppDummyDll.Token(Token = "0x40016E3")] Dutch = 6,
    [Il2CppDummyDll.Token(Token = "0x40016E4")] Filipino = 7,
    [Il2CppDummyDll.Token(Token = "0x40016E5")] French = 8,
    [Il2CppDummyDll.Token(Token = "0x40016E6")] German = 9,
    [Il2CppDummyDll.Token(Token = "0x40016E7")] Italian = 10,
    [Il2CppDummyDll.Token(Token = "0x40016E8")] Japanese = 11,
    [Il2CppDummyDll.Token(Token = "0x40016E9")] Spanish = 12
}

/// <summary>
/// A byte-backed flags type with one bit defined. Testing (value &amp; IsClientCharacter) != 0
/// still works if other bits get set, whereas value == IsClientCharacter would then fail.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x200043F")]
[Flags]
public enum CharacterFlags : byte
{
    [Il2CppDummyDll.Token(Token = "0x4001B35")] None = 0,
    [Il2CppDummyDll.Token(Token = "0x4001B36")] IsClientCharacter = 1
}

[Il2CppDummyDll.Token(Token = "0x200078E")]
public delegate void ObjectArgs(PropertyBag data);

[Il2CppDummyDll.Token(Token = "0x2000881")]
public delegate void TreeEventArgs(SessionManager2 data);

[Il2CppDummyDll.Token(Token = "0x200083E")]
public delegate void ObjectHandler07(TokenStateHolder data);

/// <summary>
/// Eight states numbered 0 to 7 in declaration order. NoSession is 0, so it is the default.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x200055F")]
public enum BufferInfo : int
{
    [Il2CppDummyDll.Token(Token = "0x4001F50")] NoSession = 0,
    [Il2CppDummyDll.Token(Token = "0x4001F51")] Creating = 1,
    [Il2CppDummyDll.Token(Token = "0x4001F52")] Pending = 2,
    [Il2CppDummyDll.Token(Token = "0x4001F53")] Starting = 3,
    [Il2CppDummyDll.Token(Token = "0x4001F54")] InProgress = 4,
    [Il2CppDummyDll.Token(Token = "0x4001F55")] Ending = 5,
    [Il2CppDummyDll.Token(Token = "0x4001F56")] Ended = 6,
    [Il2CppDummyDll.Token(Token = "0x4001F57")] Destroying = 7
}

/// <summary>
/// The payload is typed as object, so an implementation must check or cast it, and value types
/// arrive boxed.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x200047E")]
public interface IBufferSource
{
    [Il2CppDummyDll.Token(Token = "0x600A566")]
    void HandlePayload(object payload);
}

[Il2CppDummyDll.Token(Token = "0x200049C")]
internal delegate void CallbackInfo3(nint data);

/// <summary>
/// NoTouch is 0, so a default HitResult means no touch.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x200006A")]
public enum HitResult : int
{
    [Il2CppDummyDll.Token(Token = "0x40002F4")] NoTouch = 0,
    [Il2CppDummyDll.Token(Token = "0x40002F5")] TouchStart = 1,
    [Il2CppDummyDll.Token(Token = "0x40002F6")] Holding = 2,
    [Il2CppDummyDll.Token(Token = "0x40002F7")] Dragging = 3,
    [Il2CppDummyDll.Token(Token = "0x40002F8")] Released = 4
}

[Il2CppDummyDll.Token(Token = "0x200003A")]
public enum CosmeticSlot : int
{
    [Il2CppDummyDll.Token(Token = "0x400015F")] Hat = 0,
    [Il2CppDummyDll.Token(Token = "0x4000160")] Accessory = 1,
    [Il2CppDummyDll.Token(Token = "0x4000161")] Skin = 2
}

/// <summary>
/// Values rise in steps of 100 from Off (0) to VeryVerbose (600), so numeric comparison follows
/// declaration order, for example Warning (300) &lt; Info (400). Because of the gaps, a cast
/// integer such as 250 is a valid value of the type but matches no member.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x2000699")]
public enum Anchor : int
{
    [Il2CppDummyDll.Token(Token = "0x40022E3")] Off = 0,
    [Il2CppDummyDll.Token(Token = "0x40022E4")] Fatal = 100,
    [Il2CppDummyDll.Token(Token = "0x40022E5")] Error = 200,
    [Il2CppDummyDll.Token(Token = "0x40022E6")] Warning = 300,
    [Il2CppDummyDll.Token(Token = "0x40022E7")] Info = 400,
    [Il2CppDummyDll.Token(Token = "0x40022E8")] Verbose = 500,
    [Il2CppDummyDll.Token(Token = "0x40022E9")] VeryVerbose = 600
}

[Il2CppDummyDll.Token(Token = "0x20007E4")]
public delegate void ObjectHandler08(SignalChannel data);

[Il2CppDummyDll.Token(Token = "0x2000793")]
internal delegate void FieldSetArgs(nint data);

/// <summary>
/// No member is 0, so default(ChatMode) and a zero-initialized field hold a value with no name, and
/// a check against either member fails for it.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x2000463")]
public enum ChatMode : int
{
    [Il2CppDummyDll.Token(Token = "0x4001BF7")] FreeChatOrQuickChat = 1,
    [Il2CppDummyDll.Token(Token = "0x4001BF8")] QuickChatOnly = 2
}

/// <summary>
/// Takes an existing pointer plus a size and an alignment, both pointer-sized unsigned values, and
/// returns a pointer as nint.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x200063B")]
internal delegate nint SecondaryRef(nint pointer, nuint size, nuint alignment);

[Il2CppDummyDll.Token(Token = "0x20005CE")]
internal delegate void ObjectQuery(nint data);

/// <summary>
/// Only getters are declared, so callers can read IsPlaying, Volume and Priority but can change
/// state only through Stop.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x200034B")]
public interface INetworkSerializable
{
    [Il2CppDummyDll.Token(Token = "0x17000276")]
    bool IsPlaying
    {
        [Il2CppDummyDll.Token(Token = "0x60076F8")]
        get;
    }

    [Il2CppDummyDll.Token(Token = "0x17000277")]
    float Volume
    {
        [Il2CppDummyDll.Token(Token = "0x60076F9")]
        get;
    }

    [Il2CppDummyDll.Token(Token = "0x17000278")]
    int Priority
    {
        [Il2CppDummyDll.Token(Token = "0x60076FA")]
        get;
    }

    [Il2CppDummyDll.Token(Token = "0x60076FB")]
    void Stop();
}

[Il2CppDummyDll.Token(Token = "0x200072B")]
internal delegate void NativeHandler11(nint data);

[Il2CppDummyDll.Token(Token = "0x200055B")]
internal delegate void DataBlock(nint data);

[Il2CppDummyDll.Token(Token = "0x2000547")]
internal delegate void ValueBlock(nint data);

[Il2CppDummyDll.Token(Token = "0x2000737")]
internal delegate void NativeHandler14(nint data);

[Il2CppDummyDll.Token(Token = "0x200055A")]
public delegate void SessionOptions(StateHolder4 data);

[Il2CppDummyDll.Token(Token = "0x2000504")]
public delegate void EventOptions(RecordSnapshot data);

[Il2CppDummyDll.Token(Token = "0x200070D")]
internal delegate void CompletionCallback2(nint data);

[Il2CppDummyDll.Token(Token = "0x2000606")]
public delegate void TokenOptions(CacheNode2 data);

[Il2CppDummyDll.Token(Token = "0x2000602")]
public delegate void RequestOptions(ContentSlot2 data);

[Il2CppDummyDll.Token(Token = "0x20005CB")]
public delegate void ValueOptions(RecordEntry3 data);

[Il2CppDummyDll.Token(Token = "0x200072E")]
public delegate void ObjectHandler14(MessageEnvelope3 data);

[Il2CppDummyDll.Token(Token = "0x2000836")]
public delegate void ObjectHandler15(HandleController data);

/// <summary>
/// Inside the global namespace, the unqualified name Buffer resolves to this delegate before the
/// using directive brings in System.Buffer, so code here that needs the System class must write
/// System.Buffer.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x20004DE")]
internal delegate void Buffer(nint data);

/// <summary>
/// Has the same shape as SecondaryRef minus the existing pointer: a size and an alignment go in,
/// and a pointer-sized value comes out.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x200062E")]
public delegate nint RecordHeader2(nuint size, nuint alignment);

[Il2CppDummyDll.Token(Token = "0x200078F")]
internal delegate void GetPropertyArgs(nint data);

[Il2CppDummyDll.Token(Token = "0x2000725")]
internal delegate void NativeHandler18(nint data);
