/// <summary>
/// Holds one string, Name, and two NativeHandle8 values, Primary and Secondary, in auto-properties,
/// and exposes them through many alias methods. Each SetText method overwrites Name, and each
/// SetValue method overwrites either Primary or Secondary with the argument, unchecked. Getters
/// either read a property directly or forward to another getter, so which property a call returns
/// depends on the chain it follows rather than on its number. The three properties never touch one
/// another, and the last write through any alias wins.
/// </summary>
public class DataRecord5
{
	/// <summary>
	/// Every GetText method returns this value, directly or through one hop, so all of them always
	/// agree.
	/// </summary>
	public string Name
	{
		get;
		set;
	}

	public void SetTextOne(string value)
	{
		this.Name = value;
	}

	public void SetTextTwo(string value)
	{
		this.Name = value;
	}

	/// <summary>
	/// Reads Primary; GetValueEleven forwards here.
	/// </summary>
	public NativeHandle8 GetValueFive()
	{
		return this.Primary;
	}

	public void SetTextThree(string value)
	{
		this.Name = value;
	}

	public NativeHandle8 GetValueSix()
	{
		return this.Primary;
	}

	public void SetTextFour(string value)
	{
		this.Name = value;
	}

	public NativeHandle8 GetValueSeven()
	{
		return this.Primary;
	}

	/// <summary>
	/// SetValueOne, Two, Three, Six, Seven, Nine and Eleven all write Primary and are
	/// interchangeable.
	/// </summary>
	public void SetValueOne(NativeHandle8 value)
	{
		this.Primary = value;
	}

	/// <summary>
	/// GetTextThree reaches Name through GetTextTwo, as GetTextFour does through GetTextOne.
	/// </summary>
	public string GetTextThree()
	{
		return this.GetTextTwo();
	}

	/// <summary>
	/// Resolves to Secondary through GetValueTwo: after SetValueFour(h), GetValueEight returns h,
	/// while GetValueOne still returns Primary.
	/// </summary>
	public NativeHandle8 GetValueEight()
	{
		return this.GetValueTwo();
	}

	public string GetTextFour()
	{
		return this.GetTextOne();
	}

	public NativeHandle8 GetValueNine()
	{
		return this.GetValueTwo();
	}

	public NativeHandle8 GetValueTen()
	{
		return this.GetValueFour();
	}

	public NativeHandle8 GetValueEleven()
	{
		return this.GetValueFive();
	}

	public void SetValueThree(NativeHandle8 value)
	{
		this.Primary = value;
	}

	public NativeHandle8 GetValueTwelve()
	{
		return this.GetValueSix();
	}

	public NativeHandle8 GetValueThirteen()
	{
		return this.Primary;
	}

	/// <summary>
	/// Written only by the Primary setter group and independent of Secondary and Name.
	/// </summary>
	public NativeHandle8 Primary
	{
		get;
		set;
	}

	public void SetValueTwo(NativeHandle8 value)
	{
		this.Primary = value;
	}

	public string GetTextTwo()
	{
		return this.Name;
	}

	public NativeHandle8 GetValueFourteen()
	{
		return this.GetValueThree();
	}

	public string GetTextOne()
	{
		return this.Name;
	}

	/// <summary>
	/// Returns Secondary; GetValueTen, GetValueSixteen and GetValueTwentyTwo forward here.
	/// </summary>
	public NativeHandle8 GetValueFour()
	{
		return this.Secondary;
	}

	public NativeHandle8 GetValueOne()
	{
		return this.Primary;
	}

	public NativeHandle8 GetValueThree()
	{
		return this.Primary;
	}

	/// <summary>
	/// SetValueFour, Five, Eight, Ten, Twelve, Thirteen and Fourteen all write Secondary.
	/// </summary>
	public void SetValueFour(NativeHandle8 value)
	{
		this.Secondary = value;
	}

	public void SetValueFive(NativeHandle8 value)
	{
		this.Secondary = value;
	}

	public NativeHandle8 GetValueFifteen()
	{
		return this.Secondary;
	}

	public NativeHandle8 GetValueSixteen()
	{
		return this.GetValueFour();
	}

	public NativeHandle8 GetValueSeventeen()
	{
		return this.Primary;
	}

	public void SetValueSix(NativeHandle8 value)
	{
		this.Primary = value;
	}

	public NativeHandle8 GetValueEighteen()
	{
		return this.Primary;
	}

	public void SetValueSeven(NativeHandle8 value)
	{
		this.Primary = value;
	}

	public NativeHandle8 GetValueNineteen()
	{
		return this.Secondary;
	}

	public void SetTextFive(string value)
	{
		this.Name = value;
	}

	public void SetTextSix(string value)
	{
		this.Name = value;
	}

	public string GetTextFive()
	{
		return this.Name;
	}

	public void SetTextSeven(string value)
	{
		this.Name = value;
	}

	public string GetTextSix()
	{
		return this.Name;
	}

	public NativeHandle8 GetValueTwenty()
	{
		return this.GetValueSix();
	}

	/// <summary>
	/// Returns Secondary even though GetValueOne returns Primary; GetValueEight, GetValueNine and
	/// GetValueTwentyFour depend on this.
	/// </summary>
	public NativeHandle8 GetValueTwo()
	{
		return this.Secondary;
	}

	public void SetValueEight(NativeHandle8 value)
	{
		this.Secondary = value;
	}

	/// <summary>
	/// Changing Primary leaves this value as it was, so the two can hold different handles.
	/// </summary>
	public NativeHandle8 Secondary
	{
		get;
		set;
	}

	public void SetValueNine(NativeHandle8 value)
	{
		this.Primary = value;
	}

	public NativeHandle8 GetValueTwentyOne()
	{
		return this.Primary;
	}

	public NativeHandle8 GetValueTwentyTwo()
	{
		return this.GetValueFour();
	}

	public void SetTextEight(string value)
	{
		this.Name = value;
	}

	public string GetTextSeven()
	{
		return this.Name;
	}

	public string GetTextEight()
	{
		return this.Name;
	}

	public NativeHandle8 GetValueTwentyThree()
	{
		return this.Secondary;
	}

	public NativeHandle8 GetValueTwentyFour()
	{
		return this.GetValueTwo();
	}

	public void SetValueTen(NativeHandle8 value)
	{
		this.Secondary = value;
	}

	public void SetValueEleven(NativeHandle8 value)
	{
		this.Primary = value;
	}

	public NativeHandle8 GetValueTwentyFive()
	{
		return this.Secondary;
	}

	public void SetValueTwelve(NativeHandle8 value)
	{
		this.Secondary = value;
	}

	public string GetTextNine()
	{
		return this.Name;
	}

	/// <summary>
	/// Two hops: GetValueTwentySix calls GetValueEight, which calls GetValueTwo, ending at
	/// Secondary.
	/// </summary>
	public NativeHandle8 GetValueTwentySix()
	{
		return this.GetValueEight();
	}

	public void SetTextNine(string value)
	{
		this.Name = value;
	}

	public void SetValueThirteen(NativeHandle8 value)
	{
		this.Secondary = value;
	}

	public void SetValueFourteen(NativeHandle8 value)
	{
		this.Secondary = value;
	}

	public void SetTextTen(string value)
	{
		this.Name = value;
	}

	public NativeHandle8 GetValueTwentySeven()
	{
		return this.GetValueSix();
	}

	public NativeHandle8 GetValueTwentyEight()
	{
		return this.GetValueEight();
	}

	public void SetTextEleven(string value)
	{
		this.Name = value;
	}

	public NativeHandle8 GetValueTwentyNine()
	{
		return this.Secondary;
	}

	public NativeHandle8 GetValueThirty()
	{
		return this.Primary;
	}

	public NativeHandle8 GetValueThirtyOne()
	{
		return this.Secondary;
	}

	/// <summary>
	/// Ends at Primary through GetValueSeven; GetValueThirtyThree likewise reaches Primary through
	/// GetValueSix.
	/// </summary>
	public NativeHandle8 GetValueThirtyTwo()
	{
		return this.GetValueSeven();
	}

	public NativeHandle8 GetValueThirtyThree()
	{
		return this.GetValueSix();
	}

	public NativeHandle8 GetValueThirtyFour()
	{
		return this.Secondary;
	}

	public string GetTextTen()
	{
		return this.Name;
	}

	/// <summary>
	/// Like the other SetText methods, this replaces Name outright, so a later call through any
	/// alias overrides it.
	/// </summary>
	public void SetTextTwelve(string value)
	{
		this.Name = value;
	}
}
