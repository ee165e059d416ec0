/*
 * Lists attack kinds as int-backed values, with contiguous codes 0 through 4.
 */
using Il2CppDummyDll;

[Token(Token = "0x20002D8")]
public enum AttackKind : int
{
    [Token(Token = "0x4000FA9")]
    Stab = 0,
    [Token(Token = "0x4000FAA")]
    Tongue = 1,
    [Token(Token = "0x4000FAB")]
    Shoot = 2,
    [Token(Token = "0x4000FAC")]
    Neck = 3,
    [Token(Token = "0x4000FAD")]
    RHM = 4,
    /// <summary>
    /// None sits at 9999, far outside the 0–4 range.
    /// </summary>
    [Token(Token = "0x4000FAE")]
    None = 9999,
}
