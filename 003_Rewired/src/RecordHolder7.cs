using UnityEngine;

public class RecordHolder7
{
	// Methods
	public string GetCaption() { return Title; }
	/// <summary>
	/// GetSubtitle returns Title, like GetCaption above it. Every string-returning getter in this
	/// class reads that one property, so each of them returns whatever string the most recent
	/// string setter stored.
	/// </summary>
	public string GetSubtitle() { return Title; }
	/// <summary>
	/// Every setter that takes a SafeNativeHandle writes the single Content property. For example,
	/// SetHeader(a) followed by SetSummary(b) makes GetPayload, GetRoute and every other handle
	/// getter return b.
	/// </summary>
	public void SetHeader(SafeNativeHandle value) { Content = value; }
	/// <summary>
	/// String setters store the value with no null or empty check. SetFooter(null) makes
	/// GetCaption, GetTag and the other string getters return null.
	/// </summary>
	public void SetFooter(string value) { Title = value; }
	public void SetSummary(SafeNativeHandle value) { Content = value; }
	public void SetNote(string value) { Title = value; }
	public void SetDetail(SafeNativeHandle value) { Content = value; }
	public void SetMeta(SafeNativeHandle value) { Content = value; }
	public void SetExtra(SafeNativeHandle value) { Content = value; }
	public void SetTag(string value) { Title = value; }
	public string GetTag() { return Title; }
	/// <summary>
	/// Returns the handle last stored by any handle setter. If no handle setter has run, it returns
	/// null, because Content has no initializer.
	/// </summary>
	public SafeNativeHandle GetPayload() { return Content; }
	public void SetCode(string value) { Title = value; }
	public string GetCode() { return Title; }
	public void SetLabelData(SafeNativeHandle value) { Content = value; }
	public void SetRecordData(SafeNativeHandle value) { Content = value; }
	public void SetBody(SafeNativeHandle value) { Content = value; }
	public void SetOwner(string value) { Title = value; }
	public void SetSource(SafeNativeHandle value) { Content = value; }
	public void SetTarget(string value) { Title = value; }
	public string GetTarget() { return Title; }
	public void SetRoute(SafeNativeHandle value) { Content = value; }
	/// <summary>
	/// SetRoute and GetRoute both use Content, so this pair round-trips: SetRoute(h) then
	/// GetRoute() gives h, unless another handle setter ran in between.
	/// </summary>
	public SafeNativeHandle GetRoute() { return Content; }
	public void SetRegion(string value) { Title = value; }
	public void SetScope(SafeNativeHandle value) { Content = value; }
	public SafeNativeHandle GetScope() { return Content; }
	public void SetKind(string value) { Title = value; }
	public string GetKind() { return Title; }
	public SafeNativeHandle GetBatch() { return Content; }
	public string GetAlias() { return Title; }
	public string GetHint() { return Title; }
	/// <summary>
	/// SetHint takes a handle and writes Content, but GetHint above returns Title. After
	/// SetHint(h), GetHint still returns the last stored string, not h.
	/// </summary>
	public void SetHint(SafeNativeHandle value) { Content = value; }
	public SafeNativeHandle GetSnapshot() { return Content; }
	/// <summary>
	/// SetSnapshot takes a string and writes Title, while GetSnapshot reads Content.
	/// SetSnapshot("x") therefore leaves GetSnapshot unchanged, and GetTag now returns "x".
	/// </summary>
	public void SetSnapshot(string value) { Title = value; }
	public SafeNativeHandle GetBundle() { return Content; }
	public void SetBundle(SafeNativeHandle value) { Content = value; }
	public SafeNativeHandle GetQueue() { return Content; }
	/// <summary>
	/// SetQueue also writes Title, while GetQueue reads Content.
	/// </summary>
	public void SetQueue(string value) { Title = value; }
	public void SetBuffer(SafeNativeHandle value) { Content = value; }
	public void SetFilter(string value) { Title = value; }
	public SafeNativeHandle GetFilter() { return Content; }
	public string GetPrefix() { return Title; }
	/// <summary>
	/// SetPrefix writes Content, while GetPrefix reads Title.
	/// </summary>
	public void SetPrefix(SafeNativeHandle value) { Content = value; }
	public void SetSuffix(string value) { Title = value; }
	public void SetSeparator(string value) { Title = value; }
	public void SetAnchor(string value) { Title = value; }
	public void SetCursor(SafeNativeHandle value) { Content = value; }
	/// <summary>
	/// GetCursor returns Title, while SetCursor writes Content.
	/// </summary>
	public string GetCursor() { return Title; }
	public string GetAnchor() { return Title; }
	public SafeNativeHandle GetOffset() { return Content; }
	/// <summary>
	/// SetOffset and GetOffset both use Content, so this pair round-trips.
	/// </summary>
	public void SetOffset(SafeNativeHandle value) { Content = value; }
	public SafeNativeHandle GetWindow() { return Content; }
	public void SetWindow(SafeNativeHandle value) { Content = value; }
	public void SetVersion(string value) { Title = value; }
	public void SetChecksum(string value) { Title = value; }
	public string GetVersion() { return Title; }
	public void SetLocale(SafeNativeHandle value) { Content = value; }
	public void SetSession(string value) { Title = value; }
	public SafeNativeHandle GetSession() { return Content; }
	/// <summary>
	/// SetHandle replaces Content. This class calls nothing on the handle it overwrites; it only
	/// drops its own reference.
	/// </summary>
	public void SetHandle(SafeNativeHandle value) { Content = value; }
	public void SetMarker(string value) { Title = value; }
	public void SetStamp(string value) { Title = value; }
	public SafeNativeHandle GetHandle() { return Content; }
	/// <summary>
	/// GetMarker returns Content, while SetMarker writes Title.
	/// </summary>
	public SafeNativeHandle GetMarker() { return Content; }
	public void SetCluster(SafeNativeHandle value) { Content = value; }
	public void SetGroupKey(string value) { Title = value; }
	public void SetLedger(SafeNativeHandle value) { Content = value; }
	public void SetCounter(string value) { Title = value; }
	public SafeNativeHandle GetCounter() { return Content; }
	public void SetCredential(string value) { Title = value; }
	public string GetCredential() { return Title; }
	/// <summary>
	/// GetSecret has no setter of its own. It returns Title, which SetCredential, SetTag or any
	/// other string setter may have written last.
	/// </summary>
	public string GetSecret() { return Title; }
	public SafeNativeHandle GetNode() { return Content; }
	public void SetNode(SafeNativeHandle value) { Content = value; }
	public void SetParent(SafeNativeHandle value) { Content = value; }
	/// <summary>
	/// GetParent returns Title, while SetParent writes Content.
	/// </summary>
	public string GetParent() { return Title; }
	public void SetChild(SafeNativeHandle value) { Content = value; }
	public void SetLeaf(SafeNativeHandle value) { Content = value; }
	public void SetFlag(SafeNativeHandle value) { Content = value; }
	public void SetMask(SafeNativeHandle value) { Content = value; }
	public string GetMask() { return Title; }
	public SafeNativeHandle GetSpan() { return Content; }
	public string GetTimestamp() { return Title; }
	public string GetDescription() { return Title; }
	public void SetDescription(SafeNativeHandle value) { Content = value; }
	public void SetTimeout(SafeNativeHandle value) { Content = value; }
	public string GetTimeout() { return Title; }
	public SafeNativeHandle GetRetry() { return Content; }
	public string GetLimit() { return Title; }
	/// <summary>
	/// GetOwner returns Content, while SetOwner writes Title.
	/// </summary>
	public SafeNativeHandle GetOwner() { return Content; }
	public void SetNickname(string value) { Title = value; }
	public string GetNickname() { return Title; }
	public void SetStatus(string value) { Title = value; }
	public string GetStatus() { return Title; }
	public SafeNativeHandle GetCategory() { return Content; }
	public SafeNativeHandle GetPriority() { return Content; }
	public void SetPriority(SafeNativeHandle value) { Content = value; }
	public SafeNativeHandle GetRank() { return Content; }
	/// <summary>
	/// SetRank writes Title, while GetRank reads Content.
	/// </summary>
	public void SetRank(string value) { Title = value; }
	public SafeNativeHandle GetLevel() { return Content; }
	public string GetEntryKey() { return Title; }
	/// <summary>
	/// SetEntryKey writes Content, but GetEntryKey reads Title, the same property SetEntryValue
	/// writes. So SetEntryValue("v") makes GetEntryKey and GetEntryValue both return "v".
	/// </summary>
	public void SetEntryKey(SafeNativeHandle value) { Content = value; }
	public string GetEntryValue() { return Title; }
	public void SetEntryValue(string value) { Title = value; }
	public string GetPath() { return Title; }
	public void SetPath(string value) { Title = value; }
	public SafeNativeHandle GetBase() { return Content; }
	public void SetBase(SafeNativeHandle value) { Content = value; }
	public string GetExtension() { return Title; }
	public void SetExtension(string value) { Title = value; }
	public SafeNativeHandle GetDigest() { return Content; }
	public void SetDigest(SafeNativeHandle value) { Content = value; }
	public string GetMime() { return Title; }
	/// <summary>
	/// SetMime writes Content, while GetMime reads Title.
	/// </summary>
	public void SetMime(SafeNativeHandle value) { Content = value; }
	public string GetEncoding() { return Title; }
	public SafeNativeHandle GetAttachment() { return Content; }
	public string GetSubject() { return Title; }
	/// <summary>
	/// SetSubject writes Content, while GetSubject reads Title.
	/// </summary>
	public void SetSubject(SafeNativeHandle value) { Content = value; }
	public void SetReplyTo(string value) { Title = value; }
	public string GetReplyTo() { return Title; }
	public void SetRecipient(SafeNativeHandle value) { Content = value; }
	public SafeNativeHandle GetRecipient() { return Content; }
	public string GetSender() { return Title; }
	public void SetSender(string value) { Title = value; }
	public SafeNativeHandle GetSchema() { return Content; }
	public SafeNativeHandle GetModel() { return Content; }
	/// <summary>
	/// SetModel takes a string and writes Title, while GetModel returns Content.
	/// </summary>
	public void SetModel(string value) { Title = value; }
	public SafeNativeHandle GetView() { return Content; }
	public SafeNativeHandle GetLayout() { return Content; }
	public SafeNativeHandle GetTheme() { return Content; }
	public string GetAccent() { return Title; }
	public void SetAccent(string value) { Title = value; }
	public void SetBackdrop(string value) { Title = value; }
	/// <summary>
	/// GetBackdrop returns Content, while SetBackdrop writes Title. SetBackdrop("x") is instead
	/// seen through GetAccent and the other string getters.
	/// </summary>
	public SafeNativeHandle GetBackdrop() { return Content; }
	public void SetFrame(SafeNativeHandle value) { Content = value; }
	public void SetBorder(SafeNativeHandle value) { Content = value; }

	// Properties
	public string Title { get; set; }
	/// <summary>
	/// Holds one handle at a time and starts as null. It has a public setter, so outside code can
	/// replace it directly as well as through the named setters; either way the last write wins.
	/// </summary>
	public SafeNativeHandle Content { get; set; }
}
