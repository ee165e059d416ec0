/*
 * Abstract Unity component describing a pool: Get<T> hands out an item of a PoolableBehavior
 * subtype, Reclaim accepts one back, and two read-only counts report active items and total size.
 */
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x200008C")]
public abstract class IObjectPool : MonoBehaviour
{
	[Token(Token = "0x60011C9")]
	public abstract T Get<T>() where T : PoolableBehavior;

	[Token(Token = "0x60011CA")]
	public abstract void Reclaim(PoolableBehavior item);

	[Token(Token = "0x17000086")]
	public abstract int ActiveCount { [Token(Token = "0x60011CB")] get; }

	[Token(Token = "0x17000087")]
	public abstract int PoolSize { [Token(Token = "0x60011CC")] get; }
}
