/*
 * Declares one value type and four int-backed enums, all internal and without methods, so there is
 * no control flow, shared state or call order among them. Every type and member carries an
 * Il2CppDummyDll TokenAttribute holding a hex string, and the struct's fields also carry that
 * namespace's FieldOffsetAttribute with a byte position written as a string. HandleEntry pairs an
 * Identifier with an Int32; ToggleState is a two-value switch; PermissionFlags and OptionFlags are
 * bit sets marked [Flags]; MemoryOffset is a plain enum of numeric values whose names echo those
 * values.
 */
using System;
using Il2CppDummyDll;
using System.Runtime.InteropServices;

/// <summary>
/// The FieldOffsetAttribute used here comes from Il2CppDummyDll, not
/// System.Runtime.InteropServices, and the struct has no StructLayout attribute, so the runtime
/// applies default sequential layout and the offset strings only record positions. Nothing checks
/// them against the real layout, so reordering or adding fields means updating the strings by hand
/// to keep them matching. A new HandleEntry() has Handle at its default value and Length at 0.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x20000BF")]
internal struct HandleEntry
{
    /// <summary>
    /// Recorded at byte 0x0, the start of the struct; the next field is recorded 0x10, that is 16
    /// bytes, later.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000978")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
    public Identifier Handle;

    /// <summary>
    /// Recorded at byte 0x10. Nothing in the struct constrains it, so zero and negative values are
    /// both storable.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000979")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
    public Int32 Length;
}

/// <summary>
/// Off is 0, so default(ToggleState) and any unassigned field of this type read as Off. A cast such
/// as (ToggleState)2 still compiles and yields a value that is neither Off nor On, so a switch over
/// this enum needs a default branch to cover it.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200007F")]
internal enum ToggleState : Int32
{
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000352")]
    Off = 0,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000353")]
    On = 1
}

/// <summary>
/// Each member is a single bit, 1 through 16, so members combine with bitwise OR: Flag1 | Flag4 is
/// 5 and prints as "Flag1, Flag4" because of [Flags], and all five together give 31. There is no
/// zero member, so default(PermissionFlags) prints as "0" rather than a name. Test a bit with
/// (value &amp; PermissionFlags.Flag8) != 0 or HasFlag.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x20000B0")]
[System.Flags]
internal enum PermissionFlags : int
{

    /// <summary>
    /// Bit 0; the odd values 1, 3, 5 and so on all contain it.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x40007FC")]
    Flag1 = 1,

    [Il2CppDummyDll.TokenAttribute(Token = "0x40007FD")]
    Flag2 = 2,

    [Il2CppDummyDll.TokenAttribute(Token = "0x40007FE")]
    Flag4 = 4,

    [Il2CppDummyDll.TokenAttribute(Token = "0x40007FF")]
    Flag8 = 8,

    /// <summary>
    /// Highest bit here; any value above 31 sets bits with no member and prints partly as a number.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000800")]
    Flag16 = 16
}

/// <summary>
/// Not marked [Flags], so values are single choices, not bit sets; ToString on a value without a
/// member, such as 177, returns "177", and Enum.IsDefined returns false for it. Every value is
/// distinct, so each one maps back to exactly one name.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x20000C8")]
internal enum MemoryOffset : int
{

    /// <summary>
    /// The first run of members steps by 4, from 0 to 48.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A87")]
    Offset0 = 0,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A88")]
    Offset4 = 4,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A89")]
    Offset8 = 8,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A8A")]
    Offset12 = 12,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A8B")]
    Offset16 = 16,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A8C")]
    Offset20 = 20,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A8D")]
    Offset24 = 24,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A8E")]
    Offset28 = 28,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A8F")]
    Offset32 = 32,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A90")]
    Offset36 = 36,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A91")]
    Offset40 = 40,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A92")]
    Offset44 = 44,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A93")]
    Offset48 = 48,

    /// <summary>
    /// From here the spacing changes to steps of 1, so 48 and 49 are adjacent and every integer
    /// from 49 through 176 has a member.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A94")]
    Offset49 = 49,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A95")]
    Offset50 = 50,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A96")]
    Offset51 = 51,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A97")]
    Offset52 = 52,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A98")]
    Offset53 = 53,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A99")]
    Offset54 = 54,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A9A")]
    Offset55 = 55,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A9B")]
    Offset56 = 56,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A9C")]
    Offset57 = 57,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A9D")]
    Offset58 = 58,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A9E")]
    Offset59 = 59,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000A9F")]
    Offset60 = 60,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AA0")]
    Offset61 = 61,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AA1")]
    Offset62 = 62,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AA2")]
    Offset63 = 63,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AA3")]
    Offset64 = 64,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AA4")]
    Offset65 = 65,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AA5")]
    Offset66 = 66,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AA6")]
    Offset67 = 67,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AA7")]
    Offset68 = 68,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AA8")]
    Offset69 = 69,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AA9")]
    Offset70 = 70,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AAA")]
    Offset71 = 71,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AAB")]
    Offset72 = 72,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AAC")]
    Offset73 = 73,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AAD")]
    Offset74 = 74,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AAE")]
    Offset75 = 75,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AAF")]
    Offset76 = 76,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AB0")]
    Offset77 = 77,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AB1")]
    Offset78 = 78,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AB2")]
    Offset79 = 79,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AB3")]
    Offset80 = 80,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AB4")]
    Offset81 = 81,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AB5")]
    Offset82 = 82,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AB6")]
    Offset83 = 83,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AB7")]
    Offset84 = 84,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AB8")]
    Offset85 = 85,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AB9")]
    Offset86 = 86,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ABA")]
    Offset87 = 87,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ABB")]
    Offset88 = 88,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ABC")]
    Offset89 = 89,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ABD")]
    Offset90 = 90,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ABE")]
    Offset91 = 91,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ABF")]
    Offset92 = 92,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AC0")]
    Offset93 = 93,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AC1")]
    Offset94 = 94,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AC2")]
    Offset95 = 95,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AC3")]
    Offset96 = 96,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AC4")]
    Offset97 = 97,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AC5")]
    Offset98 = 98,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AC6")]
    Offset99 = 99,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AC7")]
    Offset100 = 100,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AC8")]
    Offset101 = 101,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AC9")]
    Offset102 = 102,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ACA")]
    Offset103 = 103,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ACB")]
    Offset104 = 104,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ACC")]
    Offset105 = 105,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ACD")]
    Offset106 = 106,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ACE")]
    Offset107 = 107,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ACF")]
    Offset108 = 108,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AD0")]
    Offset109 = 109,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AD1")]
    Offset110 = 110,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AD2")]
    Offset111 = 111,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AD3")]
    Offset112 = 112,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AD4")]
    Offset113 = 113,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AD5")]
    Offset114 = 114,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AD6")]
    Offset115 = 115,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AD7")]
    Offset116 = 116,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AD8")]
    Offset117 = 117,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AD9")]
    Offset118 = 118,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ADA")]
    Offset119 = 119,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ADB")]
    Offset120 = 120,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ADC")]
    Offset121 = 121,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ADD")]
    Offset122 = 122,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ADE")]
    Offset123 = 123,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000ADF")]
    Offset124 = 124,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AE0")]
    Offset125 = 125,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AE1")]
    Offset126 = 126,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AE2")]
    Offset127 = 127,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AE3")]
    Offset128 = 128,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AE4")]
    Offset129 = 129,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AE5")]
    Offset130 = 130,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AE6")]
    Offset131 = 131,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AE7")]
    Offset132 = 132,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AE8")]
    Offset133 = 133,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AE9")]
    Offset134 = 134,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AEA")]
    Offset135 = 135,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AEB")]
    Offset136 = 136,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AEC")]
    Offset137 = 137,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AED")]
    Offset138 = 138,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AEE")]
    Offset139 = 139,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AEF")]
    Offset140 = 140,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AF0")]
    Offset141 = 141,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AF1")]
    Offset142 = 142,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AF2")]
    Offset143 = 143,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AF3")]
    Offset144 = 144,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AF4")]
    Offset145 = 145,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AF5")]
    Offset146 = 146,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AF6")]
    Offset147 = 147,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AF7")]
    Offset148 = 148,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AF8")]
    Offset149 = 149,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AF9")]
    Offset150 = 150,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AFA")]
    Offset151 = 151,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AFB")]
    Offset152 = 152,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AFC")]
    Offset153 = 153,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AFD")]
    Offset154 = 154,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AFE")]
    Offset155 = 155,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000AFF")]
    Offset156 = 156,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B00")]
    Offset157 = 157,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B01")]
    Offset158 = 158,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B02")]
    Offset159 = 159,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B03")]
    Offset160 = 160,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B04")]
    Offset161 = 161,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B05")]
    Offset162 = 162,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B06")]
    Offset163 = 163,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B07")]
    Offset164 = 164,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B08")]
    Offset165 = 165,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B09")]
    Offset166 = 166,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B0A")]
    Offset167 = 167,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B0B")]
    Offset168 = 168,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B0C")]
    Offset169 = 169,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B0D")]
    Offset170 = 170,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B0E")]
    Offset171 = 171,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B0F")]
    Offset172 = 172,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B10")]
    Offset173 = 173,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B11")]
    Offset174 = 174,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B12")]
    Offset175 = 175,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B13")]
    Offset176 = 176,

    /// <summary>
    /// Spacing returns to steps of 4 after 176, so 177, 178 and 179 have no member and print as
    /// bare numbers.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B14")]
    Offset180 = 180,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B15")]
    Offset184 = 184,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B16")]
    Offset188 = 188,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B17")]
    Offset192 = 192,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B18")]
    Offset196 = 196,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B19")]
    Offset200 = 200,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B1A")]
    Offset204 = 204,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B1B")]
    Offset208 = 208,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B1C")]
    Offset212 = 212,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B1D")]
    Offset216 = 216,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B1E")]
    Offset220 = 220,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B1F")]
    Offset224 = 224,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B20")]
    Offset228 = 228,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B21")]
    Offset232 = 232,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B22")]
    Offset236 = 236,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B23")]
    Offset240 = 240,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B24")]
    Offset244 = 244,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B25")]
    Offset248 = 248,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B26")]
    Offset252 = 252,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B27")]
    Offset256 = 256,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B28")]
    Offset260 = 260,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B29")]
    Offset264 = 264,

    /// <summary>
    /// Largest value in the enum; anything above 268, or any value not a multiple of 4 within 180
    /// through 268, has no member.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000B2A")]
    Offset268 = 268
}

/// <summary>
/// Like PermissionFlags, this is a [Flags] bit set, here of four bits, so combinations range from 0
/// to 15. Example: Flag2 | Flag8 is 10 and prints "Flag2, Flag8". Unlike PermissionFlags it names
/// zero, so default(OptionFlags) prints "None".
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x20000E4")]
[System.Flags]
internal enum OptionFlags : int
{

    /// <summary>
    /// A zero value holds no bits, so HasFlag(OptionFlags.None) returns true for every value,
    /// because (x &amp; 0) == 0. Compare with == None to test for an empty set instead.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000BC5")]
    None = 0,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000BC6")]
    Flag1 = 1,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000BC7")]
    Flag2 = 2,

    [Il2CppDummyDll.TokenAttribute(Token = "0x4000BC8")]
    Flag4 = 4,

    /// <summary>
    /// Highest bit here, bit 3; a value of 16 or more sets bits with no member.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000BC9")]
    Flag8 = 8
}
