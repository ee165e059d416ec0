/*
 * Defines a value type holding nine public fields that together describe one game listing, plus 84
 * static methods that each take a Hazel MessageReader and return a GameListing. Each of those
 * methods returns default(GameListing) and never touches the reader. Every numeric field of the
 * result is therefore zero, HostName is null, and the reader's position stays where the caller
 * left it. The methods share no state, so they can be called in any order and any number of times.
 */
using System;
using Hazel;

namespace InnerNet;

/// <summary>
/// Marking the struct Serializable lets .NET serializers that honour this attribute write out its
/// fields. All nine fields are public instance fields, so each one is included, and HostName is
/// written as null when the value came from one of the reader methods.
/// </summary>
[Serializable]
public struct GameListing
{
    /// <summary>
    /// An unsigned 32-bit value ranging from 0 to 4294967295. Any listing produced by the reader
    /// methods carries 0 here.
    /// </summary>
    public uint IP;

    /// <summary>
    /// An unsigned 16-bit field ranging from 0 to 65535. Assigning a wider int needs a cast, and in
    /// an unchecked context 65536 wraps to 0 and 65537 wraps to 1.
    /// </summary>
    public ushort Port;

    /// <summary>
    /// A signed int, so negative values are representable. A default listing has 0 here, and that
    /// cannot be told apart from a real 0 by looking at this field alone.
    /// </summary>
    public int GameId;

    /// <summary>
    /// A byte, so this count caps at 255. It widens implicitly to int, so comparing it with
    /// MaxPlayers needs no cast. For example, PlayerCount 10 against MaxPlayers 15 compares as 10
    /// &lt; 15.
    /// </summary>
    public byte PlayerCount;

    /// <summary>
    /// The only reference-type field in the struct. It is null in default(GameListing) and
    /// therefore in every listing returned below, so code that reads its Length or formats it must
    /// check for null first.
    /// </summary>
    public string HostName;

    /// <summary>
    /// A signed int defaulting to 0. No method here sets it, so its unit and range are decided
    /// wherever a listing is built with a non-default value.
    /// </summary>
    public int Age;

    /// <summary>
    /// Stored as int while PlayerCount is a byte, so MaxPlayers can hold values above 255 that
    /// PlayerCount can never reach. In a default listing both are 0, so a test like PlayerCount
    /// &lt; MaxPlayers is false (0 &lt; 0).
    /// </summary>
    public int MaxPlayers;

    /// <summary>
    /// A signed int defaulting to 0, with no relation to the player fields enforced anywhere in
    /// this struct.
    /// </summary>
    public int NumImpostors;

    /// <summary>
    /// A byte from 0 to 255, so 0 is also the value every reader method yields.
    /// </summary>
    public byte MapId;

    /// <summary>
    /// Builds its result without calling anything on reader, so passing a null reader does not
    /// throw here. Because GameListing is a struct, the caller receives its own copy, and changing
    /// a field on that copy affects nothing else.
    /// </summary>
    public static GameListing ReadGameListing01(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing02(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing03(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing04(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing05(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing06(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing07(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing08(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing09(MessageReader reader)
    {
        return default(GameListing);
    }

    /// <summary>
    /// Returns the same all-default value as ReadGameListing01. Calling these two in sequence on
    /// one reader therefore yields two equal listings and consumes no bytes in between.
    /// </summary>
    public static GameListing ReadGameListing10(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing11(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing12(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing13(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing14(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing15(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing16(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing17(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing18(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing19(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing20(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing21(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing22(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing23(MessageReader reader)
    {
        return default(GameListing);
    }

    /// <summary>
    /// Returns default(GameListing) like every sibling. Switching a caller from one numbered
    /// variant to another changes neither the returned fields nor the reader's position.
    /// </summary>
    public static GameListing ReadGameListing24(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing25(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing26(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing27(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing28(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing29(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing30(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing31(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing32(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing33(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing34(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing35(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing36(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing37(MessageReader reader)
    {
        return default(GameListing);
    }

    /// <summary>
    /// Yields a listing whose HostName is null and whose numeric fields are all zero. Code that
    /// displays or filters listings from this method sees an entry with zero players and zero
    /// maximum.
    /// </summary>
    public static GameListing ReadGameListing38(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing39(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing40(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing41(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing42(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing43(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing44(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing45(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing46(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing47(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing48(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing49(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing50(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing51(MessageReader reader)
    {
        return default(GameListing);
    }

    /// <summary>
    /// The reader argument is accepted but never read, so any message bytes the caller expected
    /// this call to consume remain unread for the next reader operation.
    /// </summary>
    public static GameListing ReadGameListing52(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing53(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing54(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing55(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing56(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing57(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing58(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing59(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing60(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing61(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing62(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing63(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing64(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing65(MessageReader reader)
    {
        return default(GameListing);
    }

    /// <summary>
    /// ValueType.Equals compares the struct field by field. The result here therefore equals the
    /// result of any other numbered method, because the eight numeric fields are all zero and both
    /// HostName values are null.
    /// </summary>
    public static GameListing ReadGameListing66(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing67(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing68(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing69(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing70(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing71(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing72(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing73(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing74(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing75(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing76(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing77(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing78(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing79(MessageReader reader)
    {
        return default(GameListing);
    }

    /// <summary>
    /// Returns default(GameListing). Since the method holds no state, repeated calls with the same
    /// or different readers always give an identical value.
    /// </summary>
    public static GameListing ReadGameListing80(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing81(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing82(MessageReader reader)
    {
        return default(GameListing);
    }

    public static GameListing ReadGameListing83(MessageReader reader)
    {
        return default(GameListing);
    }

    /// <summary>
    /// The last of the 84 numbered methods, and it behaves exactly like the rest.
    /// ReadGameListing01(r).Equals(ReadGameListing84(r)) is true for any reader r, including null.
    /// </summary>
    public static GameListing ReadGameListing84(MessageReader reader)
    {
        return default(GameListing);
    }
}
