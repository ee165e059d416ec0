/// <summary>
/// Holds one NativeHandle8 value and one string label, each reachable through a public property and
/// through many methods that behave alike. Every State method taking a value overwrites
/// CurrentState, and every parameterless State method returns it. Each Apply method overwrites
/// DisplayLabel, and each Read method returns it. Nothing is validated or combined, so the last
/// write decides what every getter returns.
/// </summary>
public class StateHolder
{
	/// <summary>
	/// Holds the default of NativeHandle8 until a write happens. Thirteen methods write it; after
	/// RegisterState(a) then SyncState(b), every State getter returns b.
	/// </summary>
	public NativeHandle8 CurrentState { get; set; }

	/// <summary>
	/// Stays null until a string is assigned, so each Read method returns null before that. Null is
	/// also accepted as a value.
	/// </summary>
	public string DisplayLabel { get; set; }

	public void AssignPrimaryState(NativeHandle8 value)
	{
		CurrentState = value;
	}

	public string ReadCaption()
	{
		return DisplayLabel;
	}

	public void ApplySecondaryState(NativeHandle8 value)
	{
		CurrentState = value;
	}

	public void CommitTertiaryState(NativeHandle8 value)
	{
		CurrentState = value;
	}

	/// <summary>
	/// No Apply method is tied to a matching Read method. A value set through ApplyCaption is also
	/// what ReadCredit returns.
	/// </summary>
	public void ApplyCaption(string value)
	{
		DisplayLabel = value;
	}

	public NativeHandle8 FetchPrimaryState()
	{
		return CurrentState;
	}

	public void PublishState(NativeHandle8 value)
	{
		CurrentState = value;
	}

	public string ReadSummary()
	{
		return DisplayLabel;
	}

	public void RegisterState(NativeHandle8 value)
	{
		CurrentState = value;
	}

	public void TrackState(NativeHandle8 value)
	{
		CurrentState = value;
	}

	public NativeHandle8 ResolveState()
	{
		return CurrentState;
	}

	public string ReadDescription()
	{
		return DisplayLabel;
	}

	public NativeHandle8 AcquireState()
	{
		return CurrentState;
	}

	public string ReadAlias()
	{
		return DisplayLabel;
	}

	public void ApplySummary(string value)
	{
		DisplayLabel = value;
	}

	public void BindState(NativeHandle8 value)
	{
		CurrentState = value;
	}

	public void SyncState(NativeHandle8 value)
	{
		CurrentState = value;
	}

	public NativeHandle8 LookupState()
	{
		return CurrentState;
	}

	public void PushState(NativeHandle8 value)
	{
		CurrentState = value;
	}

	public string ReadKeyword()
	{
		return DisplayLabel;
	}

	public void ApplyKeyword(string value)
	{
		DisplayLabel = value;
	}

	public string ReadTag()
	{
		return DisplayLabel;
	}

	public void ApplyTag(string value)
	{
		DisplayLabel = value;
	}

	public void RestoreState(NativeHandle8 value)
	{
		CurrentState = value;
	}

	public string ReadFooter()
	{
		return DisplayLabel;
	}

	public void ApplyFooter(string value)
	{
		DisplayLabel = value;
	}

	public NativeHandle8 PeekState()
	{
		return CurrentState;
	}

	public NativeHandle8 QueryState()
	{
		return CurrentState;
	}

	public string ReadHeading()
	{
		return DisplayLabel;
	}

	public void ApplyHeading(string value)
	{
		DisplayLabel = value;
	}

	public string ReadHint()
	{
		return DisplayLabel;
	}

	public void ApplyHint(string value)
	{
		DisplayLabel = value;
	}

	public void ReplaceState(NativeHandle8 value)
	{
		CurrentState = value;
	}

	public string ReadNote()
	{
		return DisplayLabel;
	}

	public string ReadRemark()
	{
		return DisplayLabel;
	}

	public void FlushState(NativeHandle8 value)
	{
		CurrentState = value;
	}

	public void ApplyNote(string value)
	{
		DisplayLabel = value;
	}

	public string ReadBanner()
	{
		return DisplayLabel;
	}

	public string ReadSubtitle()
	{
		return DisplayLabel;
	}

	public string ReadCredit()
	{
		return DisplayLabel;
	}

	/// <summary>
	/// Returns the same value as the six other parameterless State methods.
	/// </summary>
	public NativeHandle8 LoadState()
	{
		return CurrentState;
	}

	/// <summary>
	/// Like RestoreState, this only overwrites CurrentState, and no earlier value is kept.
	/// </summary>
	public void RecordState(NativeHandle8 value)
	{
		CurrentState = value;
	}
}
