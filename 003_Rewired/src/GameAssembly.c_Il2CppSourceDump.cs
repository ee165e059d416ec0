/*
 * Declares callback signatures, small enums, a serializable glyph-offset record and a table of
 * byte codes, none with logic of its own. The public callbacks each receive one typed value, while
 * the internal ones receive a raw native pointer or handle.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Il2CppDummyDll;

public delegate void ResponseOptions(ResourceCache value);

public enum ContextHolder : int {
    Exile = 0,
    Kill = 1,
    Disconnect = 2
}

/// <summary>
/// Each IntPtr delegate is its own type, so a method group fits any of them, but an instance of one
/// cannot be assigned to another without wrapping.
/// </summary>
internal delegate void SettingKey(IntPtr pointer);

internal delegate void InfoRecord(IntPtr pointer);

public delegate void EventPayload2(ValueCache value);

internal delegate void ArrayBlock(IntPtr pointer);

public delegate void EventArgsInfo(SegmentList value);

public enum CacheEntry4 : int {
    Installed = 0,
    AllAvailable = 1
}

[System.Serializable]
public class OffsetAdjustment {
    public char Char; // 0x8
    public int OffsetX; // 0xC
    public int OffsetY; // 0x10
    public char Character; // the glyph whose kerning pairs this adjusts
    public int Amount; // taken off each pair the glyph is in
}

public delegate void TimerOptions(ValueHolder5 value);

public enum Location : int {
    Client = 0,
    User = 1
}

internal delegate void NativePointerAction(IntPtr pointer);

/// <summary>
/// There is no constant for 9 or 15, so these codes are not a contiguous range.
/// </summary>
public static class StatusCodes {
    public const byte Code0 = 0;
    public const byte Code1 = 1;
    public const byte Code2 = 2;
    public const byte Code3 = 3;
    public const byte Code4 = 4;
    public const byte Code5 = 5;
    public const byte Code6 = 6;
    public const byte Code7 = 7;
    public const byte Code8 = 8;
    public const byte Code10 = 10;
    public const byte Code11 = 11;
    public const byte Code12 = 12;
    public const byte Code13 = 13;
    public const byte Code14 = 14;
    public const byte Code16 = 16;
}

public delegate void ProfileOptions(SessionController value);

public delegate void RecordFooter(IntPtr handle);

/// <summary>
/// All is zero, so it sets no bits, and HasFlag(All) is true for every value. Flags combine by OR,
/// so Spanish | Korean gives 6.
/// </summary>
[System.Flags]
public enum MapKind : uint {
    All = 0,
    English = 256,
    Spanish = 2,
    Korean = 4,
    Russian = 8,
    Portuguese = 16,
    Arabic = 32,
    Filipino = 64,
    Polish = 128,
    Japanese = 512,
    Other = 1
}

public delegate void StateCallback(DataChannel3 value);

public delegate void SessionOptions2(StateController value);

internal delegate void AttributeOptions(IntPtr pointer);

internal delegate void TertiaryRef(IntPtr handle);

internal delegate void StateKind(IntPtr pointer);

internal delegate void SettingsBlock(IntPtr pointer);

public delegate void LogOptions(SessionRecord3 value);
