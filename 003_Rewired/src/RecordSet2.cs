/*
 * Holds one native handle and one array of strings, exposed through two auto-properties and many
 * numbered Get and Set methods. Every GetBlockN returns the current Block and every SetBlockN
 * overwrites it. The GetNamesN and SetNamesN methods do the same for Names. All of them share the
 * same two backing values, so a value stored through any setter is what every getter returns until
 * the next write. Only the order of writes matters, not which numbered method is used, and no
 * method checks, copies or releases anything.
 */
using System.Runtime.CompilerServices;

/// <summary>
/// A plain holder with no constructor, so a new instance starts with Block and Names both null
/// until a setter or property assignment runs.
/// </summary>
public class RecordSet2
{
	/// <summary>
	/// Assigning a new handle drops this object's reference to the old one without disposing it, so
	/// releasing the old handle has to happen outside this class.
	/// </summary>
	public SafeNativeHandle Block { get; set; }

	/// <summary>
	/// The array is stored by reference: a caller that changes an element after setting it, or
	/// after reading it back, changes what every other reader of this instance sees.
	/// </summary>
	public string[] Names { get; set; }

	/// <summary>
	/// SpecialName only sets a metadata flag that tools can treat specially; it does not alter the
	/// body, which just reads the Block property.
	/// </summary>
	[SpecialName]
	public SafeNativeHandle GetBlock1()
	{
		// Returns null if nothing has been assigned yet.
		return this.Block;
	}

	[SpecialName]
	public string[] GetNames1()
	{
		return this.Names;
	}

	/// <summary>
	/// Accepts null, which clears the stored handle; no check is made on the value.
	/// </summary>
	[SpecialName]
	public void SetBlock1(SafeNativeHandle value)
	{
		this.Block = value;
	}

	/// <summary>
	/// Same effect as SetBlock1, since both write the one Block property: calling SetBlock1(a) then
	/// SetBlock2(b) leaves GetBlock1 returning b.
	/// </summary>
	[SpecialName]
	public void SetBlock2(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock2()
	{
		return this.Block;
	}

	/// <summary>
	/// Returns the same array instance as Names and GetNames1, not a copy, so two reads give
	/// references that compare equal.
	/// </summary>
	[SpecialName]
	public string[] GetNames2()
	{
		return this.Names;
	}

	/// <summary>
	/// Stores the caller's array itself; an empty array and null are both kept as given, so readers
	/// must handle a null Names as well as a zero-length one.
	/// </summary>
	[SpecialName]
	public void SetNames1(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public string[] GetNames3()
	{
		return this.Names;
	}

	[SpecialName]
	public void SetBlock3(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public string[] GetNames4()
	{
		return this.Names;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock3()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetNames2(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock4()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetBlock4(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock5()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetNames3(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public string[] GetNames5()
	{
		return this.Names;
	}

	[SpecialName]
	public void SetBlock5(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetBlock6(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetBlock7(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames4(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock6()
	{
		return this.Block;
	}

	[SpecialName]
	public string[] GetNames6()
	{
		return this.Names;
	}

	[SpecialName]
	public string[] GetNames7()
	{
		return this.Names;
	}

	/// <summary>
	/// Last write wins: after SetBlock7(h1) then SetBlock8(h2), every GetBlockN returns h2.
	/// </summary>
	[SpecialName]
	public void SetBlock8(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames5(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock7()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetNames6(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetNames7(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetBlock9(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames8(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetNames9(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public string[] GetNames8()
	{
		return this.Names;
	}

	/// <summary>
	/// Example: SetNames10(new[] {"a","b"}) followed by GetNames9()[0] = "z" makes GetNames24
	/// return an array whose first element is "z", since all three calls share one array.
	/// </summary>
	[SpecialName]
	public void SetNames10(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public string[] GetNames9()
	{
		return this.Names;
	}

	[SpecialName]
	public void SetBlock10(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames11(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetBlock11(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock8()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetNames12(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetBlock12(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetBlock13(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames13(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetNames14(string[] value)
	{
		this.Names = value;
	}

	/// <summary>
	/// No locking is done, and Block and Names are written by separate calls, so a concurrent
	/// reader may see a new Block paired with an older Names.
	/// </summary>
	[SpecialName]
	public string[] GetNames10()
	{
		return this.Names;
	}

	[SpecialName]
	public void SetBlock14(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames15(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetNames16(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public string[] GetNames11()
	{
		return this.Names;
	}

	[SpecialName]
	public void SetNames17(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock9()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetNames18(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetBlock15(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetBlock16(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames19(string[] value)
	{
		this.Names = value;
	}

	/// <summary>
	/// Returns the stored reference itself, so any action on the returned handle applies to the one
	/// object every GetBlockN returns.
	/// </summary>
	[SpecialName]
	public SafeNativeHandle GetBlock10()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetNames20(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetBlock17(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public string[] GetNames12()
	{
		return this.Names;
	}

	[SpecialName]
	public void SetNames21(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public string[] GetNames13()
	{
		return this.Names;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock11()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetBlock18(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public string[] GetNames14()
	{
		return this.Names;
	}

	[SpecialName]
	public void SetNames22(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetNames23(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetNames24(string[] value)
	{
		this.Names = value;
	}

	/// <summary>
	/// Setting the same handle twice stores the identical reference again and has no other effect.
	/// </summary>
	[SpecialName]
	public void SetBlock19(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames25(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public string[] GetNames15()
	{
		return this.Names;
	}

	[SpecialName]
	public void SetNames26(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetBlock20(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames27(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public string[] GetNames16()
	{
		return this.Names;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock12()
	{
		return this.Block;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock13()
	{
		return this.Block;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock14()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetNames28(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetNames29(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock15()
	{
		return this.Block;
	}

	/// <summary>
	/// Nothing links Block to Names: setting one leaves the other unchanged, so when both change
	/// they must be written with two calls.
	/// </summary>
	[SpecialName]
	public void SetBlock21(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames30(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetBlock22(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames31(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetBlock23(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public string[] GetNames17()
	{
		return this.Names;
	}

	[SpecialName]
	public void SetNames32(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock16()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetNames33(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetBlock24(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetBlock25(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames34(string[] value)
	{
		this.Names = value;
	}

	/// <summary>
	/// Reading never changes state, so getters may be called in any order and any number of times.
	/// </summary>
	[SpecialName]
	public string[] GetNames18()
	{
		return this.Names;
	}

	[SpecialName]
	public void SetBlock26(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetBlock27(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetBlock28(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames35(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock17()
	{
		return this.Block;
	}

	[SpecialName]
	public string[] GetNames19()
	{
		return this.Names;
	}

	[SpecialName]
	public string[] GetNames20()
	{
		return this.Names;
	}

	[SpecialName]
	public string[] GetNames21()
	{
		return this.Names;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock18()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetNames36(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock19()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetBlock29(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public string[] GetNames22()
	{
		return this.Names;
	}

	[SpecialName]
	public void SetBlock30(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetBlock31(SafeNativeHandle value)
	{
		this.Block = value;
	}

	[SpecialName]
	public void SetNames37(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public void SetNames38(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public string[] GetNames23()
	{
		return this.Names;
	}

	[SpecialName]
	public void SetNames39(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock20()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetNames40(string[] value)
	{
		this.Names = value;
	}

	[SpecialName]
	public SafeNativeHandle GetBlock21()
	{
		return this.Block;
	}

	[SpecialName]
	public void SetNames41(string[] value)
	{
		this.Names = value;
	}

	/// <summary>
	/// Also changes what the Block property getter returns, since the property and all these
	/// methods share its one backing field.
	/// </summary>
	[SpecialName]
	public void SetBlock32(SafeNativeHandle value)
	{
		this.Block = value;
	}

	/// <summary>
	/// Returns null for a fresh instance or after a SetNamesN(null) call, so callers indexing the
	/// result must check for null first.
	/// </summary>
	[SpecialName]
	public string[] GetNames24()
	{
		return this.Names;
	}
}
