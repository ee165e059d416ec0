/// <summary>
/// Keeps two pieces of state, a string in Title and a native handle in ActiveEnvelope, and exposes
/// many differently named methods that each read or overwrite one of those two slots. Every method
/// that takes or returns a string touches Title, and every method that takes or returns a
/// SafeNativeHandle touches ActiveEnvelope, so the word in a method's name plays no part in where a
/// value goes. A write through any method is seen by every reader of the same slot, and the last
/// write wins. Nothing is checked, so null is stored and returned unchanged.
/// </summary>
public class EnvelopeHolder
{
    /// <summary>
    /// Returns whatever the latest text setter stored, whichever method it was; SetCaptionText("a")
    /// followed by this call yields "a", and the result is null until some text setter has run.
    /// </summary>
    public string FetchHeaderText()
    {
        return Title;
    }
    public void StoreHeaderText(string value)
    {
        Title = value;
    }
    /// <summary>
    /// Despite the header wording this writes the handle slot, not Title, so it replaces the handle
    /// returned by FetchSourceEnvelope and every other envelope getter.
    /// </summary>
    public void StoreHeaderEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    /// <summary>
    /// The single handle slot behind every envelope method; setting it swaps the reference only,
    /// and the handle it held before is neither closed nor disposed by this class.
    /// </summary>
    public SafeNativeHandle ActiveEnvelope { get; set; }
    /// <summary>
    /// After StoreTargetEnvelope(h) this returns h, because source, target and every other envelope
    /// method share ActiveEnvelope.
    /// </summary>
    public SafeNativeHandle FetchSourceEnvelope()
    {
        return ActiveEnvelope;
    }
    public void StoreSourceEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public SafeNativeHandle FetchTargetEnvelope()
    {
        return ActiveEnvelope;
    }
    public void StoreTargetEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    /// <summary>
    /// Holds one handle, not a collection: queuing a second handle overwrites the first instead of
    /// adding to it.
    /// </summary>
    public void QueueEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    /// <summary>
    /// Takes the handle to store instead of returning one and assigns it like the store methods, so
    /// calling it takes nothing out.
    /// </summary>
    public void DequeueEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    /// <summary>
    /// Overwrites Title instead of concatenating; appending "b" when Title is "a" leaves "b".
    /// </summary>
    public void AppendFooterText(string value)
    {
        Title = value;
    }
    public void AttachReplyEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public SafeNativeHandle FetchReplyEnvelope()
    {
        return ActiveEnvelope;
    }
    public string FetchFooterText()
    {
        return Title;
    }
    /// <summary>
    /// Assigns the passed handle rather than emptying the slot; ActiveEnvelope becomes null here
    /// only when null is passed.
    /// </summary>
    public void RemoveEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    /// <summary>
    /// Like RemoveEnvelope, this only stores value in ActiveEnvelope; the class keeps no cache
    /// apart from that one slot.
    /// </summary>
    public void ClearEnvelopeCache(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    /// <summary>
    /// The single text slot behind every text method; null until first set, and public, so callers
    /// can also read or write it directly.
    /// </summary>
    public string Title { get; set; }
    public void StoreBackupEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public SafeNativeHandle FetchBackupEnvelope()
    {
        return ActiveEnvelope;
    }
    public void SetBannerText(string value)
    {
        Title = value;
    }
    public string FetchBannerText()
    {
        return Title;
    }
    public SafeNativeHandle FetchPendingEnvelope()
    {
        return ActiveEnvelope;
    }
    public string FetchCaptionText()
    {
        return Title;
    }
    public SafeNativeHandle FetchDraftEnvelope()
    {
        return ActiveEnvelope;
    }
    public SafeNativeHandle FetchArchiveEnvelope()
    {
        return ActiveEnvelope;
    }
    public void SetCaptionText(string value)
    {
        Title = value;
    }
    public SafeNativeHandle FetchLocalEnvelope()
    {
        return ActiveEnvelope;
    }
    public void StoreLocalEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public SafeNativeHandle FetchRemoteEnvelope()
    {
        return ActiveEnvelope;
    }
    public void SetSubtitleText(string value)
    {
        Title = value;
    }
    public void SetNoteText(string value)
    {
        Title = value;
    }
    public void SetSummaryText(string value)
    {
        Title = value;
    }
    public void StoreCachedEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public SafeNativeHandle FetchCachedEnvelope()
    {
        return ActiveEnvelope;
    }
    public void SetSlugText(string value)
    {
        Title = value;
    }
    public void SetAliasText(string value)
    {
        Title = value;
    }
    public string FetchAliasText()
    {
        return Title;
    }
    public void SetTagText(string value)
    {
        Title = value;
    }
    public void SetLabelText(string value)
    {
        Title = value;
    }
    public void SetHintText(string value)
    {
        Title = value;
    }
    public void StoreStagedEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public string FetchHintText()
    {
        return Title;
    }
    public SafeNativeHandle FetchStagedEnvelope()
    {
        return ActiveEnvelope;
    }
    public void StoreQueuedEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    /// <summary>
    /// Sent, queued, staged and every other state name share one slot, so storing a sent handle
    /// also changes what FetchQueuedEnvelope returns.
    /// </summary>
    public void StoreSentEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public string FetchLabelText()
    {
        return Title;
    }
    public SafeNativeHandle FetchSentEnvelope()
    {
        return ActiveEnvelope;
    }
    public string FetchTagText()
    {
        return Title;
    }
    public SafeNativeHandle FetchQueuedEnvelope()
    {
        return ActiveEnvelope;
    }
    public SafeNativeHandle FetchInboxEnvelope()
    {
        return ActiveEnvelope;
    }
    public void SetInboxText(string value)
    {
        Title = value;
    }
    public void SetOutboxText(string value)
    {
        Title = value;
    }
    public void StoreOutboxEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public SafeNativeHandle FetchOutboxEnvelope()
    {
        return ActiveEnvelope;
    }
    public void StoreInboxEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public string FetchSummaryText()
    {
        return Title;
    }
    public void StoreDraftEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public void StoreArchiveEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public string FetchSubtitleText()
    {
        return Title;
    }
    public void StoreAttachmentEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public SafeNativeHandle FetchAttachmentEnvelope()
    {
        return ActiveEnvelope;
    }
    public string FetchSlugText()
    {
        return Title;
    }
    public void SetPrefixText(string value)
    {
        Title = value;
    }
    public SafeNativeHandle FetchPrefixEnvelope()
    {
        return ActiveEnvelope;
    }
    public void SetSuffixText(string value)
    {
        Title = value;
    }
    public void StoreSuffixEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public SafeNativeHandle FetchSuffixEnvelope()
    {
        return ActiveEnvelope;
    }
    public void SetFormatText(string value)
    {
        Title = value;
    }
    public SafeNativeHandle FetchFormatEnvelope()
    {
        return ActiveEnvelope;
    }
    public void StoreFormatEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public void SetVersionText(string value)
    {
        Title = value;
    }
    public void StoreVersionEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public void StoreRevisionEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public string FetchRevisionText()
    {
        return Title;
    }
    public SafeNativeHandle FetchRevisionEnvelope()
    {
        return ActiveEnvelope;
    }
    public string FetchVersionText()
    {
        return Title;
    }
    public string FetchPrefixText()
    {
        return Title;
    }
    public void SetHeadingText(string value)
    {
        Title = value;
    }
    public void StoreHeadingEnvelope(SafeNativeHandle value)
    {
        ActiveEnvelope = value;
    }
    public string FetchHeadingText()
    {
        return Title;
    }
    public string FetchContentText()
    {
        return Title;
    }
    public string FetchBodyText()
    {
        return Title;
    }
    public string FetchTitleText()
    {
        return Title;
    }
    public SafeNativeHandle FetchOwnerEnvelope()
    {
        return ActiveEnvelope;
    }
    /// <summary>
    /// Like every text getter here, returns the last string written by any text setter, including
    /// SetVersionText or AppendFooterText.
    /// </summary>
    public string FetchCreditText()
    {
        return Title;
    }
}
