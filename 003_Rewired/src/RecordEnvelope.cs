/// <summary>
/// Holds one Body and one Header, and exposes them through many small methods that each either
/// return one of the two stored values or overwrite it with the argument. No method changes
/// anything but these two properties. The Record-named methods touch only Header, and the
/// Payload-named methods touch only Body. The setters can be called in any order: whichever setter
/// ran last decides what every getter for that property returns.
/// </summary>
public class RecordEnvelope
{
	/// <summary>
	/// Read by every Payload getter and written by every Payload setter. It holds its type's
	/// default value until something assigns it.
	/// </summary>
	public SessionController2 Body { get; set; }

	/// <summary>
	/// Read by every Record getter and written by every Record setter. It starts at its type's
	/// default value until one of them, or the property itself, is assigned.
	/// </summary>
	public NativeHandle8 Header { get; set; }

	/// <summary>
	/// Stores the argument with no check. A null or default value is kept as given and returned
	/// later by any Record getter.
	/// </summary>
	public void StoreRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	/// <summary>
	/// Returns Header as currently held. All Record getters below give the same result, so they can
	/// replace one another.
	/// </summary>
	public NativeHandle8 ReadRecord()
	{
		return this.Header;
	}

	public SessionController2 ReadPayload()
	{
		return this.Body;
	}

	public SessionController2 FetchPayload()
	{
		return this.Body;
	}

	public NativeHandle8 FetchRecord()
	{
		return this.Header;
	}

	/// <summary>
	/// Builds nothing new: it returns the Header already stored, so two calls with no setter in
	/// between yield the same value.
	/// </summary>
	public NativeHandle8 CreateRecord()
	{
		return this.Header;
	}

	public void SaveRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public NativeHandle8 ParseRecord()
	{
		return this.Header;
	}

	public NativeHandle8 BuildRecord()
	{
		return this.Header;
	}

	/// <summary>
	/// Returns the stored Header itself rather than producing a separate value through any copying
	/// code of its own.
	/// </summary>
	public NativeHandle8 CloneRecord()
	{
		return this.Header;
	}

	public SessionController2 CreatePayload()
	{
		return this.Body;
	}

	public SessionController2 ParsePayload()
	{
		return this.Body;
	}

	public NativeHandle8 ResolveRecord()
	{
		return this.Header;
	}

	public void ApplyRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public void StorePayload(SessionController2 value)
	{
		this.Body = value;
	}

	public NativeHandle8 FindRecord()
	{
		return this.Header;
	}

	public SessionController2 BuildPayload()
	{
		return this.Body;
	}

	/// <summary>
	/// Returns the stored Body directly, the same result as ReadPayload.
	/// </summary>
	public SessionController2 ClonePayload()
	{
		return this.Body;
	}

	public void SavePayload(SessionController2 value)
	{
		this.Body = value;
	}

	/// <summary>
	/// Overwrites Header immediately; no earlier value is kept, so a later Record getter sees only
	/// this argument.
	/// </summary>
	public void CommitRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public NativeHandle8 LookupRecord()
	{
		return this.Header;
	}

	public void ApplyPayload(SessionController2 value)
	{
		this.Body = value;
	}

	public void CommitPayload(SessionController2 value)
	{
		this.Body = value;
	}

	public void EnqueueRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public SessionController2 ResolvePayload2()
	{
		return this.Body;
	}

	public NativeHandle8 ReserveRecord()
	{
		return this.Header;
	}

	public void EnqueuePayload(SessionController2 value)
	{
		this.Body = value;
	}

	public void PushPayload(SessionController2 value)
	{
		this.Body = value;
	}

	public void WritePayload(SessionController2 value)
	{
		this.Body = value;
	}

	public void UpdatePayload(SessionController2 value)
	{
		this.Body = value;
	}

	public void ReplacePayload(SessionController2 value)
	{
		this.Body = value;
	}

	public SessionController2 ResolvePayload()
	{
		return this.Body;
	}

	public SessionController2 FindPayload()
	{
		return this.Body;
	}

	public void EmitPayload(SessionController2 value)
	{
		this.Body = value;
	}

	public SessionController2 LookupPayload()
	{
		return this.Body;
	}

	/// <summary>
	/// Leaves Header unchanged, so repeated calls keep returning the same value until a setter
	/// replaces it.
	/// </summary>
	public NativeHandle8 PollRecord()
	{
		return this.Header;
	}

	public void FlushPayload(SessionController2 value)
	{
		this.Body = value;
	}

	public SessionController2 NextPayload()
	{
		return this.Body;
	}

	public void UpdateRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public SessionController2 PeekPayload()
	{
		return this.Body;
	}

	public void SyncPayload(SessionController2 value)
	{
		this.Body = value;
	}

	public SessionController2 PollPayload()
	{
		return this.Body;
	}

	public void AppendPayload(SessionController2 value)
	{
		this.Body = value;
	}

	public void PushRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public void WriteRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public NativeHandle8 NextRecord()
	{
		return this.Header;
	}

	public NativeHandle8 PeekRecord()
	{
		return this.Header;
	}

	/// <summary>
	/// Assigns the passed value instead of restoring a default. For example, after SavePayload(a)
	/// and then ResetPayload(b), every Payload getter returns b.
	/// </summary>
	public void ResetPayload(SessionController2 value)
	{
		this.Body = value;
	}

	public SessionController2 ReservePayload()
	{
		return this.Body;
	}

	public void ArchivePayload(SessionController2 value)
	{
		this.Body = value;
	}

	public void ReplaceRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public SessionController2 ClaimPayload()
	{
		return this.Body;
	}

	/// <summary>
	/// Body stays in place after the call, so calling it twice returns the same value both times.
	/// </summary>
	public SessionController2 DequeuePayload()
	{
		return this.Body;
	}

	public void EmitRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public SessionController2 SnapshotPayload()
	{
		return this.Body;
	}

	public NativeHandle8 ClaimRecord()
	{
		return this.Header;
	}

	public SessionController2 RecoverPayload()
	{
		return this.Body;
	}

	public void FlushRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public void SyncRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public void RetirePayload(SessionController2 value)
	{
		this.Body = value;
	}

	public NativeHandle8 DequeueRecord()
	{
		return this.Header;
	}

	public void AppendRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public void TrackPayload(SessionController2 value)
	{
		this.Body = value;
	}

	public NativeHandle8 SnapshotRecord()
	{
		return this.Header;
	}

	public SessionController2 ValidatePayload()
	{
		return this.Body;
	}

	public void LogPayload(SessionController2 value)
	{
		this.Body = value;
	}

	public NativeHandle8 RecoverRecord()
	{
		return this.Header;
	}

	/// <summary>
	/// Like ResetPayload, this stores the caller's value rather than clearing Header.
	/// </summary>
	public void ResetRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public SessionController2 ScanPayload()
	{
		return this.Body;
	}

	public NativeHandle8 ValidateRecord()
	{
		return this.Header;
	}

	public void ArchiveRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public void BindPayload(SessionController2 value)
	{
		this.Body = value;
	}

	public void ReleasePayload(SessionController2 value)
	{
		this.Body = value;
	}

	public SessionController2 ProbePayload()
	{
		return this.Body;
	}

	public void MarkRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public SessionController2 MeasurePayload()
	{
		return this.Body;
	}

	/// <summary>
	/// Replaces Body with the argument; the previous value is not kept anywhere in this class.
	/// </summary>
	public void DropPayload(SessionController2 value)
	{
		this.Body = value;
	}

	public void MarkPayload(SessionController2 value)
	{
		this.Body = value;
	}

	public void RetireRecord(NativeHandle8 value)
	{
		this.Header = value;
	}

	public SessionController2 SizePayload()
	{
		return this.Body;
	}

	/// <summary>
	/// Body becomes exactly the argument. Only passing the type's default leaves Body in its
	/// initial state.
	/// </summary>
	public void ClearPayload(SessionController2 value)
	{
		this.Body = value;
	}
}
