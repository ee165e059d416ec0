/*
 * Declares the event handler delegate types for the forms controls; each pairs an untyped sender
 * with an argument class for one kind of event, so subscribers get typed event data without
 * casting.
 */
namespace System.Windows.Forms
{
    /// <summary>
    /// Each delegate is a distinct type, so two handlers with the same shape but different delegate
    /// types are not assignable to each other, while a method group converts to any of them whose
    /// parameter list it matches.
    /// </summary>
    public delegate void BindingCompleteEventHandler(object sender, BindingCompleteEventArgs e);
    public delegate void BindingManagerDataErrorEventHandler(object sender, BindingManagerDataErrorEventArgs e);
    public delegate void ColumnClickEventHandler(object sender, ColumnClickEventArgs e);
    public delegate void ConvertEventHandler(object sender, ConvertEventArgs e);
    public delegate void DateRangeEventHandler(object sender, DateRangeEventArgs e);
    public delegate void HelpEventHandler(object sender, HelpEventArgs e);
    public delegate void ItemChangedEventHandler(object sender, ItemChangedEventArgs e);
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
    public delegate void KeyEventHandler(object sender, KeyEventArgs e);
    public delegate void KeyPressEventHandler(object sender, KeyPressEventArgs e);
    public delegate void MouseEventHandler(object sender, MouseEventArgs e);
    public delegate void PaintEventHandler(object sender, PaintEventArgs e);
    public delegate void ToolBarButtonClickEventHandler(object sender, ToolBarButtonClickEventArgs e);
    public delegate void TreeViewCancelEventHandler(object sender, TreeViewCancelEventArgs e);
    public delegate void TreeViewEventHandler(object sender, TreeViewEventArgs e);
    public delegate void WebBrowserDocumentCompletedEventHandler(object sender, WebBrowserDocumentCompletedEventArgs e);
    public delegate void WebBrowserNavigatedEventHandler(object sender, WebBrowserNavigatedEventArgs e);
    public delegate void WebBrowserNavigatingEventHandler(object sender, WebBrowserNavigatingEventArgs e);
}
