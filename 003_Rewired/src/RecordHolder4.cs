/// <summary>
/// Holds one NativeHandle8 and one string label, and offers many interchangeable methods that read
/// or overwrite them. Every AcceptHandle method stores its argument into ActiveHandle, and every
/// ProvideHandle method returns it. The AcceptLabel and ProvideLabel methods do the same for Label.
/// Because all of them touch the same two properties, a value written through any setter is visible
/// through every getter of the same kind, and the most recent write wins. No call order is
/// required, no input is checked, and the handle and the label never affect each other.
/// </summary>
public class RecordHolder4
{
	/// <summary>
	/// Starts at the default value of NativeHandle8 until something writes it. The property setter
	/// and every AcceptHandle method assign the same storage, so either path replaces what the
	/// other stored.
	/// </summary>
	public NativeHandle8 ActiveHandle { get; set; }

	/// <summary>
	/// Starts as null, so a ProvideLabel call made before any write returns null. Null and empty
	/// strings are stored exactly as given.
	/// </summary>
	public string Label { get; set; }

	/// <summary>
	/// Overwrites the current handle without looking at the old one, so this object simply stops
	/// holding the previous value. For example, AcceptHandle1(a) followed by AcceptHandle2(b)
	/// leaves ProvideHandle1 returning b.
	/// </summary>
	public void AcceptHandle1(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptHandle2(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	/// <summary>
	/// Reads the property on every call rather than caching it, so the result reflects the latest
	/// write through any AcceptHandle method or the ActiveHandle setter.
	/// </summary>
	public NativeHandle8 ProvideHandle1()
	{
		return ActiveHandle;
	}

	public void AcceptHandle3(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptHandle4(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public NativeHandle8 ProvideHandle2()
	{
		return ActiveHandle;
	}

	public void AcceptHandle5(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public NativeHandle8 ProvideHandle3()
	{
		return ActiveHandle;
	}

	/// <summary>
	/// Returns the current Label, which is whatever the last label setter stored, or null if none
	/// has run yet.
	/// </summary>
	public string ProvideLabel1()
	{
		return Label;
	}

	public string ProvideLabel2()
	{
		return Label;
	}

	/// <summary>
	/// Replaces Label with the argument as given. There is no trimming, null check or length limit.
	/// </summary>
	public void AcceptLabel1(string value)
	{
		Label = value;
	}

	public NativeHandle8 ProvideHandle4()
	{
		return ActiveHandle;
	}

	public NativeHandle8 ProvideHandle5()
	{
		return ActiveHandle;
	}

	public void AcceptHandle6(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptLabel2(string value)
	{
		Label = value;
	}

	public void AcceptLabel3(string value)
	{
		Label = value;
	}

	public NativeHandle8 ProvideHandle6()
	{
		return ActiveHandle;
	}

	public void AcceptHandle7(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public NativeHandle8 ProvideHandle7()
	{
		return ActiveHandle;
	}

	public string ProvideLabel3()
	{
		return Label;
	}

	public void AcceptLabel4(string value)
	{
		Label = value;
	}

	public void AcceptLabel5(string value)
	{
		Label = value;
	}

	public NativeHandle8 ProvideHandle8()
	{
		return ActiveHandle;
	}

	public NativeHandle8 ProvideHandle9()
	{
		return ActiveHandle;
	}

	/// <summary>
	/// Performs the same assignment as the other AcceptHandle methods, so choosing this one over
	/// another changes nothing in the stored state.
	/// </summary>
	public void AcceptHandle8(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptLabel6(string value)
	{
		Label = value;
	}

	public string ProvideLabel4()
	{
		return Label;
	}

	public NativeHandle8 ProvideHandle10()
	{
		return ActiveHandle;
	}

	public string ProvideLabel5()
	{
		return Label;
	}

	public string ProvideLabel6()
	{
		return Label;
	}

	public void AcceptLabel7(string value)
	{
		Label = value;
	}

	public string ProvideLabel7()
	{
		return Label;
	}

	public void AcceptHandle9(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public NativeHandle8 ProvideHandle11()
	{
		return ActiveHandle;
	}

	public void AcceptHandle10(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptHandle11(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptLabel8(string value)
	{
		Label = value;
	}

	public string ProvideLabel8()
	{
		return Label;
	}

	public NativeHandle8 ProvideHandle12()
	{
		return ActiveHandle;
	}

	public void AcceptHandle12(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptLabel9(string value)
	{
		Label = value;
	}

	/// <summary>
	/// For example, AcceptLabel1("x") followed by AcceptLabel9("y") makes this return "y", because
	/// all label setters share one property.
	/// </summary>
	public string ProvideLabel9()
	{
		return Label;
	}

	public string ProvideLabel10()
	{
		return Label;
	}

	public void AcceptLabel10(string value)
	{
		Label = value;
	}

	public void AcceptLabel11(string value)
	{
		Label = value;
	}

	public string ProvideLabel11()
	{
		return Label;
	}

	public void AcceptLabel12(string value)
	{
		Label = value;
	}

	public NativeHandle8 ProvideHandle13()
	{
		return ActiveHandle;
	}

	public NativeHandle8 ProvideHandle14()
	{
		return ActiveHandle;
	}

	public void AcceptLabel13(string value)
	{
		Label = value;
	}

	public NativeHandle8 ProvideHandle15()
	{
		return ActiveHandle;
	}

	public NativeHandle8 ProvideHandle16()
	{
		return ActiveHandle;
	}

	public void AcceptLabel14(string value)
	{
		Label = value;
	}

	public NativeHandle8 ProvideHandle17()
	{
		return ActiveHandle;
	}

	public NativeHandle8 ProvideHandle18()
	{
		return ActiveHandle;
	}

	public void AcceptLabel15(string value)
	{
		Label = value;
	}

	public string ProvideLabel12()
	{
		return Label;
	}

	public NativeHandle8 ProvideHandle19()
	{
		return ActiveHandle;
	}

	public NativeHandle8 ProvideHandle20()
	{
		return ActiveHandle;
	}

	public NativeHandle8 ProvideHandle21()
	{
		return ActiveHandle;
	}

	public NativeHandle8 ProvideHandle22()
	{
		return ActiveHandle;
	}

	public NativeHandle8 ProvideHandle23()
	{
		return ActiveHandle;
	}

	public NativeHandle8 ProvideHandle24()
	{
		return ActiveHandle;
	}

	public NativeHandle8 ProvideHandle25()
	{
		return ActiveHandle;
	}

	public NativeHandle8 ProvideHandle26()
	{
		return ActiveHandle;
	}

	public string ProvideLabel13()
	{
		return Label;
	}

	/// <summary>
	/// Writing a handle leaves Label untouched, and writing a label leaves ActiveHandle untouched,
	/// so the two values change independently.
	/// </summary>
	public void AcceptHandle13(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptLabel16(string value)
	{
		Label = value;
	}

	public NativeHandle8 ProvideHandle27()
	{
		return ActiveHandle;
	}

	public void AcceptHandle14(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptLabel17(string value)
	{
		Label = value;
	}

	public void AcceptLabel18(string value)
	{
		Label = value;
	}

	public NativeHandle8 ProvideHandle28()
	{
		return ActiveHandle;
	}

	public void AcceptHandle15(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public string ProvideLabel14()
	{
		return Label;
	}

	public void AcceptHandle16(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public NativeHandle8 ProvideHandle29()
	{
		return ActiveHandle;
	}

	public NativeHandle8 ProvideHandle30()
	{
		return ActiveHandle;
	}

	public void AcceptLabel19(string value)
	{
		Label = value;
	}

	public void AcceptLabel20(string value)
	{
		Label = value;
	}

	public NativeHandle8 ProvideHandle31()
	{
		return ActiveHandle;
	}

	public string ProvideLabel15()
	{
		return Label;
	}

	public void AcceptHandle17(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptHandle18(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptHandle19(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public string ProvideLabel16()
	{
		return Label;
	}

	public NativeHandle8 ProvideHandle32()
	{
		return ActiveHandle;
	}

	public void AcceptLabel21(string value)
	{
		Label = value;
	}

	public NativeHandle8 ProvideHandle33()
	{
		return ActiveHandle;
	}

	/// <summary>
	/// Accepts any NativeHandle8 value, including its default, and replaces the stored handle
	/// without validating it first.
	/// </summary>
	public void AcceptHandle20(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public NativeHandle8 ProvideHandle34()
	{
		return ActiveHandle;
	}

	public void AcceptLabel22(string value)
	{
		Label = value;
	}

	public void AcceptHandle21(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public string ProvideLabel17()
	{
		return Label;
	}

	public void AcceptHandle22(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptLabel23(string value)
	{
		Label = value;
	}

	public string ProvideLabel18()
	{
		return Label;
	}

	public void AcceptLabel24(string value)
	{
		Label = value;
	}

	public void AcceptHandle23(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptLabel25(string value)
	{
		Label = value;
	}

	public void AcceptHandle24(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptHandle25(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptHandle26(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	/// <summary>
	/// Repeated calls with no write in between return the same value each time, since the getters
	/// have no side effects.
	/// </summary>
	public NativeHandle8 ProvideHandle35()
	{
		return ActiveHandle;
	}

	public string ProvideLabel19()
	{
		return Label;
	}

	public NativeHandle8 ProvideHandle36()
	{
		return ActiveHandle;
	}

	public void AcceptHandle27(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public void AcceptLabel26(string value)
	{
		Label = value;
	}

	public void AcceptLabel27(string value)
	{
		Label = value;
	}

	public string ProvideLabel20()
	{
		return Label;
	}

	public string ProvideLabel21()
	{
		return Label;
	}

	public void AcceptLabel28(string value)
	{
		Label = value;
	}

	public void AcceptHandle28(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	public NativeHandle8 ProvideHandle37()
	{
		return ActiveHandle;
	}

	public void AcceptLabel29(string value)
	{
		Label = value;
	}

	public NativeHandle8 ProvideHandle38()
	{
		return ActiveHandle;
	}

	public string ProvideLabel22()
	{
		return Label;
	}

	public string ProvideLabel23()
	{
		return Label;
	}

	public NativeHandle8 ProvideHandle39()
	{
		return ActiveHandle;
	}

	/// <summary>
	/// Like the other label getters, reading does not clear or change Label.
	/// </summary>
	public string ProvideLabel24()
	{
		return Label;
	}

	public void AcceptLabel30(string value)
	{
		Label = value;
	}

	public NativeHandle8 ProvideHandle40()
	{
		return ActiveHandle;
	}

	public void AcceptHandle29(NativeHandle8 value)
	{
		ActiveHandle = value;
	}

	/// <summary>
	/// Overwrites Label unconditionally, like every label setter before it. Any ProvideLabel method
	/// then returns this value until another setter runs.
	/// </summary>
	public void AcceptLabel31(string value)
	{
		Label = value;
	}
}
