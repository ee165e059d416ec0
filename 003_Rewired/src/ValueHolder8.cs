/// <summary>
/// Holds one unsigned 32-bit number in a public property; each Apply...Update method overwrites it
/// with its argument and each Read...Value method returns it unchanged. All methods share that
/// single piece of state, so the most recent write by any method or by the property setter is what
/// any later read returns. Nothing is validated, accumulated or combined.
/// </summary>
public class ValueHolder8
{
	/// <summary>
	/// Auto-property behind the whole class. It starts at 0 because no constructor or initializer
	/// sets it, and it accepts any uint from 0 to 4294967295.
	/// </summary>
	public uint Value { get; set; }

	public uint ReadPrimaryValue()
	{
		return this.Value;
	}

	/// <summary>
	/// Replaces the stored number outright rather than adding to it. For example,
	/// ApplyPrimaryUpdate(5) followed by ApplySecondaryUpdate(7) leaves Value at 7.
	/// </summary>
	public void ApplyPrimaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplySecondaryUpdate(uint value)
	{
		this.Value = value;
	}

	/// <summary>
	/// Reads the same property as ReadPrimaryValue, so after the example writes above it returns 7,
	/// not 5.
	/// </summary>
	public uint ReadSecondaryValue()
	{
		return this.Value;
	}

	public void ApplyTertiaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyQuaternaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyQuinaryUpdate(uint value)
	{
		this.Value = value;
	}

	public uint ReadTertiaryValue()
	{
		return this.Value;
	}

	public uint ReadQuaternaryValue()
	{
		return this.Value;
	}

	public uint ReadQuinaryValue()
	{
		return this.Value;
	}

	public void ApplySenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public uint ReadSenaryValue()
	{
		return this.Value;
	}

	public void ApplySeptenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public uint ReadSeptenaryValue()
	{
		return this.Value;
	}

	public void ApplyOctonaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyNonaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyDenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyUndenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public uint ReadUndenaryValue()
	{
		return this.Value;
	}

	public void ApplyDuodenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyTredenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public uint ReadDuodenaryValue()
	{
		return this.Value;
	}

	public void ApplyQuattuordenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyQuindenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public uint ReadTredenaryValue()
	{
		return this.Value;
	}

	public void ApplySexdenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplySeptendenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyOctodenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyNonadenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyVigenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyUnvigenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public uint ReadQuattuordenaryValue()
	{
		return this.Value;
	}

	public uint ReadQuindenaryValue()
	{
		return this.Value;
	}

	public void ApplyDuovigenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyTrigenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyQuadragenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public uint ReadSexdenaryValue()
	{
		return this.Value;
	}

	public uint ReadSeptendenaryValue()
	{
		return this.Value;
	}

	public void ApplyQuinquagenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public uint ReadOctodenaryValue()
	{
		return this.Value;
	}

	public uint ReadNonadenaryValue()
	{
		return this.Value;
	}

	public void ApplySexagenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplySeptuagenaryUpdate(uint value)
	{
		this.Value = value;
	}

	public void ApplyOctogenaryUpdate(uint value)
	{
		this.Value = value;
	}

	/// <summary>
	/// Returns whatever the latest write set, whichever Apply method or the setter made it; on a
	/// fresh instance this is 0.
	/// </summary>
	public uint ReadNonagenaryValue()
	{
		return this.Value;
	}
}
