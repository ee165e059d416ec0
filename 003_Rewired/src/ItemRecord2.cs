/// <summary>
/// Holds one native handle and one string, and exposes each under many different names. Every
/// method that takes or returns a SafeNativeHandle reads or writes the Item property, and every
/// method that takes or returns a string reads or writes Label. The names therefore share state:
/// the value written last through any setter of one kind is what every getter of that kind returns.
/// No method validates, copies or combines values, and no call order is required.
/// </summary>
public class ItemRecord2
{
    /// <summary>
    /// This is the only storage behind all the handle accessors. For example, SetSourceItem(a)
    /// followed by SetTargetItem(b) leaves GetSourceItem returning b. Assigning a new handle only
    /// replaces the reference, and nothing in this class disposes the earlier one.
    /// </summary>
    public SafeNativeHandle Item { get; set; }

    /// <summary>
    /// This is the only storage behind all the string accessors, so SetTitle("A") followed by
    /// GetUrl() returns "A". Null is stored as given because no setter checks its argument.
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    /// Has the same effect as assigning Item directly, and a later call to any other handle setter
    /// replaces this value.
    /// </summary>
    public void SetSelectedItem(SafeNativeHandle value) => Item = value;
    /// <summary>
    /// Returns whatever string was last stored through Label or any string setter, not a value kept
    /// only for titles.
    /// </summary>
    public string GetTitle() => Label;
    public string GetDescription() => Label;
    public SafeNativeHandle GetParentItem() => Item;
    public string GetCode() => Label;
    public void SetTitle(string value) => Label = value;
    public void SetDescription(string value) => Label = value;
    public void SetCode(string value) => Label = value;
    /// <summary>
    /// Has no matching setter, so its value comes from SetTitle, SetCaption or any other string
    /// setter.
    /// </summary>
    public string GetSubtitle() => Label;
    public SafeNativeHandle GetLinkedItem() => Item;
    public string GetOwner() => Label;
    public void SetLinkedItem(SafeNativeHandle value) => Item = value;
    public SafeNativeHandle GetSourceItem() => Item;
    public SafeNativeHandle GetTargetItem() => Item;
    public string GetNote() => Label;
    public SafeNativeHandle GetDefaultItem() => Item;
    public string GetAlias() => Label;
    public void SetSourceItem(SafeNativeHandle value) => Item = value;
    public void SetAlias(string value) => Label = value;
    public string GetKeyword() => Label;
    public void SetTargetItem(SafeNativeHandle value) => Item = value;
    public void SetDefaultItem(SafeNativeHandle value) => Item = value;
    public string GetCaption() => Label;
    public SafeNativeHandle GetPreviousItem() => Item;
    public void SetPreviousItem(SafeNativeHandle value) => Item = value;
    public SafeNativeHandle GetNextItem() => Item;
    public void SetKeyword(string value) => Label = value;
    public SafeNativeHandle GetFallbackItem() => Item;
    public void SetCaption(string value) => Label = value;
    public string GetHint() => Label;
    public void SetNote(string value) => Label = value;
    public void SetNextItem(SafeNativeHandle value) => Item = value;
    public void SetOwner(string value) => Label = value;
    public string GetFooter() => Label;
    public string GetHeader() => Label;

    public SafeNativeHandle GetBackupItem() => Item;
    public string GetIconName() => Label;
    public void SetBackupItem(SafeNativeHandle value) => Item = value;
    public void SetHint(string value) => Label = value;
    public void SetFallbackItem(SafeNativeHandle value) => Item = value;
    public SafeNativeHandle GetArchivedItem() => Item;
    public SafeNativeHandle GetTemplateItem() => Item;
    public string GetVersion() => Label;
    public string GetChecksum() => Label;
    public void SetArchivedItem(SafeNativeHandle value) => Item = value;
    public void SetFooter(string value) => Label = value;
    public SafeNativeHandle GetClonedItem() => Item;
    public string GetSignature() => Label;
    public void SetTemplateItem(SafeNativeHandle value) => Item = value;
    public void SetClonedItem(SafeNativeHandle value) => Item = value;
    public void SetHeader(string value) => Label = value;
    public string GetSeparator() => Label;
    public SafeNativeHandle GetRootItem() => Item;
    public string GetPrefix() => Label;
    public void SetRootItem(SafeNativeHandle value) => Item = value;
    public void SetPrefix(string value) => Label = value;
    public SafeNativeHandle GetParentRecord() => Item;
    public void SetParentRecord(SafeNativeHandle value) => Item = value;
    public SafeNativeHandle GetChildItem() => Item;
    public void SetSuffix(string value) => Label = value;
    public string GetSuffix() => Label;
    public void SetChildItem(SafeNativeHandle value) => Item = value;
    public void SetFirstItem(SafeNativeHandle value) => Item = value;
    public SafeNativeHandle GetFirstItem() => Item;
    public string GetLocale() => Label;
    public SafeNativeHandle GetLastItem() => Item;
    public void SetLocale(string value) => Label = value;
    public string GetMimeType() => Label;
    public void SetLastItem(SafeNativeHandle value) => Item = value;
    public string GetUrl() => Label;
    public string GetImagePath() => Label;
    public void SetUrl(string value) => Label = value;
    public string GetThumbnail() => Label;
    public void SetSiblingItem(SafeNativeHandle value) => Item = value;
    public void SetImagePath(string value) => Label = value;
    public SafeNativeHandle GetSiblingItem() => Item;
    public void SetThumbnail(string value) => Label = value;
    public SafeNativeHandle GetGroupItem() => Item;
    /// <summary>
    /// Has no matching getter. The handle it stores is read back through any handle getter, such as
    /// GetLoadedItem.
    /// </summary>
    public void SetOriginItem(SafeNativeHandle value) => Item = value;
    public void SetMimeType(string value) => Label = value;
    public void SetGroupItem(SafeNativeHandle value) => Item = value;
    public string GetTooltip() => Label;
    /// <summary>
    /// Like SetOriginItem, this writes Item, so it changes the handle that every getter returns.
    /// </summary>
    public void SetBaseItem(SafeNativeHandle value) => Item = value;
    public void SetTooltip(string value) => Label = value;
    public void SetSignature(string value) => Label = value;
    /// <summary>
    /// Returns the same Item as every other handle getter, and no loading happens here.
    /// </summary>
    public SafeNativeHandle GetLoadedItem() => Item;
}
