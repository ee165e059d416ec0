/*
 * Abstract generic store base that keeps one Bucket and a string-keyed map of CacheEntry2 values.
 */
using System.Collections.Generic;

internal abstract class CacheBase<T, TRaw, TUpdate> : StoreBase where T : class, IDataMarshaler<TRaw, TUpdate>, new() where TRaw : struct where TUpdate : struct, IBoundsProvider
{
	static CacheBase()
	{
	}

	public void Register(T n)
	{
	}

	public T Take()
	{
		return null;
	}

	public void Take(ref T n)
	{
	}

	private Bucket GetBucket()
	{
		return null;
	}

	private Bucket bucket;

	private readonly Dictionary<string, CacheEntry2> entries;

	/// <summary>
	/// Static and readonly, so one array reference is shared by every instance of the same closed
	/// generic type.
	/// </summary>
	private static readonly TUpdate[] emptyUpdates;
}
