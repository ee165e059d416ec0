/*
 * Holds one unsigned number and one NativeHandle8 reference, and exposes them through many
 * differently named methods. Every uint-returning Read method returns Weight, and every
 * uint-taking Set or Write method overwrites it, so all those names share one value:
 * SetCapacity(64) followed by ReadDepth() yields 64. Every method taking a NativeHandle8 stores it
 * in Target, replacing the previous handle. Every parameterless method returning NativeHandle8
 * returns null without reading Target. No call order is required.
 */
using System.Runtime.CompilerServices;

public class Session3
{
	/// <summary>
	/// Holds the only number in the class. It is stored without range checks, so any uint from 0 to
	/// 4294967295 is kept as given.
	/// </summary>
	public uint Weight { get; set; }

	[SpecialName]
	public uint ReadOffset()
	{
		return this.Weight;
	}

	[SpecialName]
	public void WriteOffset(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public void AttachHandle(NativeHandle8 value)
	{
		this.Target = value;
	}

	/// <summary>
	/// Writes the same Weight that WriteOffset sets, so a limit and an offset cannot be held at
	/// once. The last call wins.
	/// </summary>
	[SpecialName]
	public void SetOffsetLimit(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public uint ReadCapacity()
	{
		return this.Weight;
	}

	[SpecialName]
	public uint ReadStride()
	{
		return this.Weight;
	}

	[SpecialName]
	public void BindHandle(NativeHandle8 value)
	{
		this.Target = value;
	}

	[SpecialName]
	public uint ReadDepth()
	{
		return this.Weight;
	}

	[SpecialName]
	public uint ReadRevision()
	{
		return this.Weight;
	}

	/// <summary>
	/// Assigns value to Target just as AttachHandle does. Target becomes null only when null is
	/// passed here or to another handle setter.
	/// </summary>
	[SpecialName]
	public void DetachHandle(NativeHandle8 value)
	{
		this.Target = value;
	}

	[SpecialName]
	public void ReleaseHandle(NativeHandle8 value)
	{
		this.Target = value;
	}

	[SpecialName]
	public void SetCapacity(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public uint ReadBlockSize()
	{
		return this.Weight;
	}

	[SpecialName]
	public void SetBlockSize(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public uint ReadPriority()
	{
		return this.Weight;
	}

	[SpecialName]
	public void AssignHandle(NativeHandle8 value)
	{
		this.Target = value;
	}

	[SpecialName]
	public void SetPriority(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public uint ReadFlags()
	{
		return this.Weight;
	}

	[SpecialName]
	public void CommitHandle(NativeHandle8 value)
	{
		this.Target = value;
	}

	/// <summary>
	/// Returns null on every call, whatever Target holds, so callers must expect a null result.
	/// </summary>
	[SpecialName]
	public NativeHandle8 FindHandle()
	{
		return null;
	}

	[SpecialName]
	public NativeHandle8 FindFallbackHandle()
	{
		return null;
	}

	[SpecialName]
	public void QueueHandle(NativeHandle8 value)
	{
		this.Target = value;
	}

	[SpecialName]
	public void SetFlags(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public void RegisterHandle(NativeHandle8 value)
	{
		this.Target = value;
	}

	[SpecialName]
	public void UnregisterHandle(NativeHandle8 value)
	{
		this.Target = value;
	}

	[SpecialName]
	public void SetRevision(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public void ValidateHandle(NativeHandle8 value)
	{
		this.Target = value;
	}

	[SpecialName]
	public uint ReadLimit()
	{
		return this.Weight;
	}

	[SpecialName]
	public NativeHandle8 CreateHandle()
	{
		return null;
	}

	[SpecialName]
	public NativeHandle8 OpenHandle()
	{
		return null;
	}

	/// <summary>
	/// Holds the last handle passed to any handle-taking method. This getter is the only member
	/// that gives it back.
	/// </summary>
	public NativeHandle8 Target { get; set; }

	[SpecialName]
	public void SetLimit(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public void SetDepth(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public NativeHandle8 PeekHandle()
	{
		return null;
	}

	[SpecialName]
	public void SetStride(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public uint ReadSpan()
	{
		return this.Weight;
	}

	/// <summary>
	/// Returns null and leaves Target as it was.
	/// </summary>
	[SpecialName]
	public NativeHandle8 TakeHandle()
	{
		return null;
	}

	[SpecialName]
	public uint ReadTimeout()
	{
		return this.Weight;
	}

	[SpecialName]
	public uint ReadAlignment()
	{
		return this.Weight;
	}

	[SpecialName]
	public void SetAlignment(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public void SetTimeout(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public NativeHandle8 ResolveHandle()
	{
		return null;
	}

	[SpecialName]
	public void SetSpan(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public void SetOrdinal(uint value)
	{
		this.Weight = value;
	}

	/// <summary>
	/// Like the other handle setters, this replaces Target with value and does not return the
	/// previous handle.
	/// </summary>
	[SpecialName]
	public void ReleaseOwnership(NativeHandle8 value)
	{
		this.Target = value;
	}

	[SpecialName]
	public void SetGeneration(uint value)
	{
		this.Weight = value;
	}

	[SpecialName]
	public void SwapHandle(NativeHandle8 value)
	{
		this.Target = value;
	}

	[SpecialName]
	public uint ReadGeneration()
	{
		return this.Weight;
	}

	/// <summary>
	/// Returns the shared Weight, so it reports whatever SetGeneration, SetTimeout or any other
	/// setter stored last.
	/// </summary>
	[SpecialName]
	public uint ReadVersion()
	{
		return this.Weight;
	}

	[SpecialName]
	public NativeHandle8 PickHandle()
	{
		return null;
	}
}
