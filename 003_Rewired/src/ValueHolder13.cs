/// <summary>
/// Keeps one piece of text and one ContextInfo value, and exposes them through many interchangeable
/// accessor methods. Each PutText method writes the shared Label property, and each ReadText method
/// returns it. The PutItem and ReadItem methods do the same for Item. Because every method goes
/// through these two properties, the last write of each kind decides what any later read returns,
/// whichever numbered method was used. Nothing here validates, locks or reports changes, so callers
/// must order their own writes and reads.
/// </summary>
public class ValueHolder13 : ILocalizedStrings
{
	/// <summary>
	/// Label is null until the setter or a PutText method runs, so a ReadText call made first
	/// returns null. A null or empty string is stored and returned as given.
	/// </summary>
	public string Label { get; set; }

	/// <summary>
	/// Item holds the default for ContextInfo until the setter or a PutItem method runs. For
	/// example, PutItem4(x) followed by ReadItem19() returns x.
	/// </summary>
	public ContextInfo Item { get; set; }

	/// <summary>
	/// The Label setter and every PutText method do the same thing, so swapping one for another
	/// changes nothing. A second write replaces the first: PutText1("a") then PutText9("b") leaves
	/// ReadText2() returning "b".
	/// </summary>
	public void PutText1(string value)
	{
		this.Label = value;
	}

	/// <summary>
	/// Reading has no side effect, so it can be called any number of times and in any order
	/// relative to the other Read methods.
	/// </summary>
	public string ReadText1()
	{
		return this.Label;
	}

	public string ReadText2()
	{
		return this.Label;
	}

	public ContextInfo ReadItem1()
	{
		return this.Item;
	}

	public ContextInfo ReadItem2()
	{
		return this.Item;
	}

	public ContextInfo ReadItem3()
	{
		return this.Item;
	}

	public ContextInfo ReadItem4()
	{
		return this.Item;
	}

	public void PutText2(string value)
	{
		this.Label = value;
	}

	public string ReadText3()
	{
		return this.Label;
	}

	public ContextInfo ReadItem5()
	{
		return this.Item;
	}

	public ContextInfo ReadItem6()
	{
		return this.Item;
	}

	/// <summary>
	/// Writing Item leaves Label untouched, and writing Label leaves Item untouched, so the two
	/// properties never affect each other.
	/// </summary>
	public void PutItem1(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutItem2(ContextInfo value)
	{
		this.Item = value;
	}

	public ContextInfo ReadItem7()
	{
		return this.Item;
	}

	public void PutItem3(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutText3(string value)
	{
		this.Label = value;
	}

	public void PutItem4(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutItem5(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutItem6(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutText4(string value)
	{
		this.Label = value;
	}

	public void PutText5(string value)
	{
		this.Label = value;
	}

	public ContextInfo ReadItem8()
	{
		return this.Item;
	}

	public ContextInfo ReadItem9()
	{
		return this.Item;
	}

	public ContextInfo ReadItem10()
	{
		return this.Item;
	}

	public void PutText6(string value)
	{
		this.Label = value;
	}

	public void PutItem7(ContextInfo value)
	{
		this.Item = value;
	}

	public string ReadText5()
	{
		return this.Label;
	}

	public ContextInfo ReadItem11()
	{
		return this.Item;
	}

	public void PutText7(string value)
	{
		this.Label = value;
	}

	public void PutItem8(ContextInfo value)
	{
		this.Item = value;
	}

	public string ReadText4()
	{
		return this.Label;
	}

	public string ReadText6()
	{
		return this.Label;
	}

	public string ReadText7()
	{
		return this.Label;
	}

	public void PutItem9(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutText8(string value)
	{
		this.Label = value;
	}

	public ContextInfo ReadItem12()
	{
		return this.Item;
	}

	public void PutItem10(ContextInfo value)
	{
		this.Item = value;
	}

	public string ReadText8()
	{
		return this.Label;
	}

	public void PutText9(string value)
	{
		this.Label = value;
	}

	public string ReadText9()
	{
		return this.Label;
	}

	public void PutText10(string value)
	{
		this.Label = value;
	}

	public ContextInfo ReadItem13()
	{
		return this.Item;
	}

	public ContextInfo ReadItem14()
	{
		return this.Item;
	}

	public ContextInfo ReadItem15()
	{
		return this.Item;
	}

	public void PutText11(string value)
	{
		this.Label = value;
	}

	public void PutText12(string value)
	{
		this.Label = value;
	}

	public ContextInfo ReadItem16()
	{
		return this.Item;
	}

	public void PutItem11(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutItem12(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutText13(string value)
	{
		this.Label = value;
	}

	public void PutItem13(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutItem14(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutText14(string value)
	{
		this.Label = value;
	}

	public string ReadText10()
	{
		return this.Label;
	}

	public ContextInfo ReadItem17()
	{
		return this.Item;
	}

	public ContextInfo ReadItem18()
	{
		return this.Item;
	}

	public void PutText15(string value)
	{
		this.Label = value;
	}

	public ContextInfo ReadItem19()
	{
		return this.Item;
	}

	public string ReadText11()
	{
		return this.Label;
	}

	public ContextInfo ReadItem20()
	{
		return this.Item;
	}

	public string ReadText12()
	{
		return this.Label;
	}

	public void PutItem15(ContextInfo value)
	{
		this.Item = value;
	}

	public string ReadText13()
	{
		return this.Label;
	}

	public ContextInfo ReadItem21()
	{
		return this.Item;
	}

	/// <summary>
	/// The numbers in these method names follow no order in the class, with PutText22 through
	/// PutText25 placed before PutText16. The numbers carry no meaning here, since each body is the
	/// same assignment.
	/// </summary>
	public void PutText22(string value)
	{
		this.Label = value;
	}

	public void PutText23(string value)
	{
		this.Label = value;
	}

	public void PutText24(string value)
	{
		this.Label = value;
	}

	public void PutItem16(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutText25(string value)
	{
		this.Label = value;
	}

	public string ReadText14()
	{
		return this.Label;
	}

	public ContextInfo ReadItem22()
	{
		return this.Item;
	}

	public void PutText16(string value)
	{
		this.Label = value;
	}

	public ContextInfo ReadItem23()
	{
		return this.Item;
	}

	public string ReadText15()
	{
		return this.Label;
	}

	public void PutItem17(ContextInfo value)
	{
		this.Item = value;
	}

	public ContextInfo ReadItem24()
	{
		return this.Item;
	}

	public string ReadText16()
	{
		return this.Label;
	}

	public void PutText17(string value)
	{
		this.Label = value;
	}

	public string ReadText17()
	{
		return this.Label;
	}

	public ContextInfo ReadItem25()
	{
		return this.Item;
	}

	public ContextInfo ReadItem26()
	{
		return this.Item;
	}

	public string ReadText18()
	{
		return this.Label;
	}

	public ContextInfo ReadItem27()
	{
		return this.Item;
	}

	public void PutText18(string value)
	{
		this.Label = value;
	}

	public string ReadText19()
	{
		return this.Label;
	}

	public string ReadText20()
	{
		return this.Label;
	}

	public void PutItem18(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutItem19(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutItem20(ContextInfo value)
	{
		this.Item = value;
	}

	public void PutText19(string value)
	{
		this.Label = value;
	}

	public ContextInfo ReadItem28()
	{
		return this.Item;
	}

	public void PutText20(string value)
	{
		this.Label = value;
	}

	public string ReadText21()
	{
		return this.Label;
	}

	public ContextInfo ReadItem29()
	{
		return this.Item;
	}

	public ContextInfo ReadItem30()
	{
		return this.Item;
	}

	public string ReadText22()
	{
		return this.Label;
	}

	public string ReadText23()
	{
		return this.Label;
	}

	public string ReadText24()
	{
		return this.Label;
	}

	/// <summary>
	/// Each PutText method assigns the property directly rather than calling a shared helper. A
	/// change to how Label is stored, such as trimming or checking input, therefore has to go in
	/// the property setter to reach every caller.
	/// </summary>
	public void PutText21(string value)
	{
		this.Label = value;
	}

	/// <summary>
	/// A PutItem call between two ReadItem calls makes them return different values. Without such a
	/// call they return the same value.
	/// </summary>
	public void PutItem21(ContextInfo value)
	{
		this.Item = value;
	}
}
