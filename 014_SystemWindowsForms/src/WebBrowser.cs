namespace System.Windows.Forms
{
    using Microsoft.AGL.Common;
    using Microsoft.AGL.Forms;

    /// <summary>
    ///  Control that hosts a web browser.
    /// </summary>
    public class WebBrowser : WebBrowserBase
    {
        // result that stops default processing; GoBack/GoForward report it as "not possible"
        private const PAL_ERROR ERR_ABORT = (PAL_ERROR)4097;

        /// <summary>
        /// Text waiting for the about:blank load to finish. It is cleared once applied text is
        /// navigated away from, or when the about:blank navigation is cancelled.
        /// </summary>
        internal string m_strDocText;
        /// <summary>
        /// Set only when the pending text was written from the DOCUMENTCOMPLETED handler.
        /// Navigating uses it to tell cancelling the about:blank load apart from leaving the
        /// applied text.
        /// </summary>
        internal bool m_fTextApplied;
        /// <summary>
        /// Guards against writing the pending text twice for one navigation. Navigating and
        /// Navigated reset it, so each new document gets at most one write.
        /// </summary>
        internal bool m_fPerformedApplyTextInDocCompleted;

        // ------------------- Class Members
        /// <summary>
        ///  Initializes a new WebBrowser instance
        /// </summary>
        public WebBrowser() : base(WNT.WNT_WEBBROWSER) { }

        /// <summary>
        ///  Text is not supported on the WebBrowser; always empty.
        /// </summary>
        public override string Text
        {
            get
            {
                return string.Empty;
            }

            set
            {
                // The control has no caption text. Page content goes through DocumentText.
                throw new NotSupportedException();
            }
        }

        /// <summary>
        ///  Set text
        /// </summary>
        public string DocumentText
        {
            set
            {
                // Only the HTML-loaded bit is requested, so only m_fHtmlDocLoaded is filled in by
                // the query.
                AGL_WEBBROWSERINFO wbi = new AGL_WEBBROWSERINFO(AGL_WEBBROWSER_GRBIT.BITF_HTMLDOCLOADED);

                MISC.HandleAr(CTL.WebBrowserGetInfo(m_hwn, ref wbi));

                if (MISC.FFromBool(wbi.m_fHtmlDocLoaded))  // we can apply the text directly
                {
                    // A null value is passed with length 0.
                    MISC.HandleAr(CTL.WebBrowserSetText(m_hwn, value, ( value == null ) ? 0 : value.Length));
                    // Nothing is left pending, so a later DOCUMENTCOMPLETED does not overwrite
                    // this text.
                    m_strDocText = null;
                    m_fTextApplied = false;
                }
                else // we have to first navigate about:blank, and apply the text later
                {
                    // The text is kept until WnProc sees DOCUMENTCOMPLETED for about:blank, then
                    // written into that document.
                    m_strDocText = value;
                    m_fTextApplied = false;
                    m_fPerformedApplyTextInDocCompleted = false;
                    // The flags must be set before this navigation starts, because its Navigating
                    // and DocumentCompleted messages read them.
                    this.Url = new System.Uri("about:blank");
                }
            }
        }

        /// <summary>
        ///  Gets whether navigation to previous document in the navigation history
        ///  of the WebBrowser is possible.
        /// </summary>
        public bool CanGoBack
        {
            get
            {
                AGL_WEBBROWSERINFO wbi = new AGL_WEBBROWSERINFO(AGL_WEBBROWSER_GRBIT.BITF_CANBACK);

                MISC.HandleAr(CTL.WebBrowserGetInfo(m_hwn, ref wbi));
                return MISC.FFromBool(wbi.m_fCanBack);
            }
        }

        /// <summary>
        ///  Gets whether navigation to the next document in the navigation
        ///  history of the WebBrowser is possible.
        /// </summary>
        public bool CanGoForward
        {
            get
            {
                AGL_WEBBROWSERINFO wbi = new AGL_WEBBROWSERINFO(AGL_WEBBROWSER_GRBIT.BITF_CANFORWARD);

                MISC.HandleAr(CTL.WebBrowserGetInfo(m_hwn, ref wbi));
                return MISC.FFromBool(wbi.m_fCanForward);
            }
        }

        /// <summary>
        ///  Gets whether the System.Windows.Forms.WebBrowser is in offline mode.        
        /// </summary>
        public bool IsOffline
        {
            get
            {
                AGL_WEBBROWSERINFO wbi = new AGL_WEBBROWSERINFO(AGL_WEBBROWSER_GRBIT.BITF_OFFLINE);

                MISC.HandleAr(CTL.WebBrowserGetInfo(m_hwn, ref wbi));
                return MISC.FFromBool(wbi.m_fOffline);
            }
        }

        /// <summary>
        ///  Gets or sets whether script errors are suppressed for the document hosted within the WebBrowser
        /// </summary>
        public bool ScriptErrorsSuppressed
        {
            get
            {
                // Each query sets one request bit, and only the matching field of the info block
                // is filled.
                AGL_WEBBROWSERINFO wbi = new AGL_WEBBROWSERINFO(AGL_WEBBROWSER_GRBIT.BITF_SCRIPT);

                MISC.HandleAr(CTL.WebBrowserGetInfo(m_hwn, ref wbi));
                return MISC.FFromBool(wbi.m_fScriptErrorsSuppressed);
            }

            set
            {
                // Only the script bit is set, so only m_fScriptErrorsSuppressed is applied by the
                // native call.
                AGL_WEBBROWSERINFO wbi = new AGL_WEBBROWSERINFO(AGL_WEBBROWSER_GRBIT.BITF_SCRIPT);

                wbi.m_fScriptErrorsSuppressed = MISC.BoolFromF(value);

                MISC.HandleAr(CTL.WebBrowserSetInfo(m_hwn, ref wbi));
            }
        }

        /// <summary>
        /// Gets whether the WebBrowser currently has a navigation in process.        
        /// </summary>
        public bool IsBusy
        {
            get
            {
                AGL_WEBBROWSERINFO wbi = new AGL_WEBBROWSERINFO(AGL_WEBBROWSER_GRBIT.BITF_BUSY);

                MISC.HandleAr(CTL.WebBrowserGetInfo(m_hwn, ref wbi));
                return MISC.FFromBool(wbi.m_fBusy);
            }
        }

        /// <summary>
        /// Gets the current state of downloading a document.
        /// </summary>
        public WebBrowserReadyState ReadyState
        {
            get
            {
                AGL_WEBBROWSERINFO wbi = new AGL_WEBBROWSERINFO(AGL_WEBBROWSER_GRBIT.BITF_READYSTATE);

                MISC.HandleAr(CTL.WebBrowserGetInfo(m_hwn, ref wbi));
                // Returned exactly as the native layer fills it, without mapping or range checks.
                return wbi.m_webstate;
            }
        }

        /// <summary>
        ///  Gets or sets the URL of the current document.
        /// </summary>
        public Uri Url
        {
            get
            {
                // Two-call pattern: the first call with a null buffer returns the required length
                // in cch, and the second fills a buffer of that size.
                PAL_ERROR   err;
                int     cch = 0;
                char[]  rgch;
                string  strUrl = null;

                err = CTL.WebBrowserGetUrl(
                        m_hwn,
                        null,
                        ref cch);

                if (err >= 0)
                {
                    rgch = new char[cch];
                    err = CTL.WebBrowserGetUrl(
                            m_hwn,
                            rgch,
                            ref cch);

                    if (err >= 0) 
                    {
                        strUrl = new string(rgch);
                    }
                }
                MISC.HandleAr(err);

                Uri uri = null;
                try
                {
                    // A string that does not parse as a Uri yields null instead of an exception.
                    uri = new Uri(strUrl);
                }
                catch (UriFormatException)
                {
                }

                return uri;
            }
            
            set
            {
                // Same as Navigate(value) with no target frame.
                this.Navigate(value);
            }
        }

        /// <summary>
        ///  Navigates the WebBrowser to the previous URL in navigation history, if there is one.
        /// </summary>
        public bool GoBack() 
        {
            PAL_ERROR err;
            AGL_WEBBROWSERINFO wbi = new AGL_WEBBROWSERINFO(AGL_WEBBROWSER_GRBIT.BITF_ACTION);

            wbi.m_webact = AGL_WEBBROWSER_ACTION.BACK;
            err = CTL.WebBrowserSetInfo(m_hwn, ref wbi);
            MISC.HandleAr(err);
            // False exactly when the native layer answers ERR_ABORT, which is how it reports that
            // there is no earlier entry.
            return (err != ERR_ABORT);
        }

        /// <summary>
        /// Navigates the WebBrowser to the next URL in navigation history, if there is one.
        /// </summary>
        public bool GoForward() 
        {
            PAL_ERROR err;
            AGL_WEBBROWSERINFO wbi = new AGL_WEBBROWSERINFO(AGL_WEBBROWSER_GRBIT.BITF_ACTION);

            wbi.m_webact = AGL_WEBBROWSER_ACTION.FORWARD;
            err = CTL.WebBrowserSetInfo(m_hwn, ref wbi);
            MISC.HandleAr(err);
            // False exactly when the native layer answers ERR_ABORT, which is how it reports that
            // there is no later entry.
            return (err != ERR_ABORT);
        }

        /// <summary>
        /// Reloads the current document.        
        /// </summary>
        public override void Refresh() 
        {
            PAL_ERROR err;
            AGL_WEBBROWSERINFO wbi = new AGL_WEBBROWSERINFO(AGL_WEBBROWSER_GRBIT.BITF_ACTION);

            wbi.m_webact = AGL_WEBBROWSER_ACTION.REFRESH;
            err = CTL.WebBrowserSetInfo(m_hwn, ref wbi);
            MISC.HandleAr(err); 
        }

        /// <summary>
        /// Cancels an asynchronous navigation operation in progress.
        /// </summary>
        public void Stop() 
        {
            PAL_ERROR err;
            AGL_WEBBROWSERINFO wbi = new AGL_WEBBROWSERINFO(AGL_WEBBROWSER_GRBIT.BITF_ACTION);

            wbi.m_webact = AGL_WEBBROWSER_ACTION.STOP;
            err = CTL.WebBrowserSetInfo(m_hwn, ref wbi);
            MISC.HandleAr(err); 
        }

        /// <summary>
        /// Navigates to the specified System.Uri.
        /// </summary>
        public void Navigate(Uri url)
        {
            // A null frame name targets the current window.
            this.Navigate(url, null);
        }

        /// <summary>
        /// Navigates to the specified System.Uri in the current or new window.
        /// </summary>
        public void Navigate(Uri url, string targetFrameName)
        {
            PAL_ERROR err;
            // A null url is passed to the native layer as a null string with length 0. The same
            // holds for a null frame name.
            string str = ((url != null) ? url.ToString() : null);

            err = CTL.WebBrowserSetUrl(m_hwn, str, (str == null) ? 0 : str.Length, targetFrameName, ( targetFrameName == null ) ? 0 : targetFrameName.Length);
            MISC.HandleAr(err);
        }

        /// <summary>
        /// Raises the System.Windows.Forms.WebBrowser.DocumentCompleted event.
        /// </summary>
        protected virtual void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
        {
            if (DocumentCompleted != null) 
            {
                DocumentCompleted(this, e);
            }
        }

        /// <summary>
        /// Raises the System.Windows.Forms.WebBrowser.Navigated event.
        /// </summary>
        protected virtual void OnNavigated(WebBrowserNavigatedEventArgs e)
        {
            if (Navigated != null) 
            {
                Navigated(this, e);
            }
        }

        /// <summary>
        /// Raises the System.Windows.Forms.WebBrowser.Navigating event.
        /// </summary>
        protected virtual void OnNavigating(WebBrowserNavigatingEventArgs e)
        {
            if (Navigating != null)
            {
                Navigating(this, e);
            }
        }

        /// <summary>
        /// Raises the System.Windows.Forms.WebBrowser.CanGoBackChanged event.
        /// </summary>
        protected virtual void OnCanGoBackChanged(EventArgs e)
        {
            if (CanGoBackChanged != null)
            {
                CanGoBackChanged(this, e);
            }
        }

        /// <summary>
        /// Raises the System.Windows.Forms.WebBrowser.CanGoForwardChanged event.
        /// </summary>
        protected virtual void OnCanGoForwardChanged(EventArgs e)
        {
            if (CanGoForwardChanged != null)
            {
                CanGoForwardChanged(this, e);
            }
        }

        /// <summary>
        //  internal window proc that dispatches control specific
        //  messages
        /// </summary>
        internal override PAL_ERROR WnProc(WM wm, int wParam, int lParam)
        {
            string strUrl = null;
            WebBrowserNavigatingEventArgs ne;
            PAL_ERROR err;

            err = 0;

            switch (wm)
            {
                case WM.WM_WEBBROWSER_DOCUMENTCOMPLETED:
                    // Writes the pending DocumentText into the page that just finished loading.
                    // This happens only once before the next Navigating or Navigated resets the
                    // guard.
                    if (m_strDocText != null && !m_fPerformedApplyTextInDocCompleted)
                    {
                        // Both flags are set before the native call, so any DOCUMENTCOMPLETED
                        // handled before the next navigation skips this branch.
                        m_fTextApplied = true;
                        m_fPerformedApplyTextInDocCompleted = true;

                        err = CTL.WebBrowserSetText(m_hwn, m_strDocText, ( m_strDocText == null) ? 0 : m_strDocText.Length);
                        MISC.HandleAr(err);
                    }
                    // ERR_ABORT marks the message as handled here; only messages left at 0 reach
                    // base.WnProc.
                    err = ERR_ABORT;
                    strUrl = _GetEventUrl();
                    // An empty event URL falls back to the control's current Url.
                    this.OnDocumentCompleted(new WebBrowserDocumentCompletedEventArgs((strUrl != string.Empty) ? new Uri(strUrl) : this.Url));
                    break;

                case WM.WM_WEBBROWSER_NAVIGATED:
                    err = ERR_ABORT;
                    strUrl = _GetEventUrl();
                    // A completed navigation opens a new document, which may receive pending text
                    // again.
                    m_fPerformedApplyTextInDocCompleted = false;
                    this.OnNavigated(new WebBrowserNavigatedEventArgs((strUrl != string.Empty) ? new Uri(strUrl) : this.Url));
                    break;

                case WM.WM_WEBBROWSER_NAVIGATING:
                    strUrl = _GetEventUrl();
                    m_fPerformedApplyTextInDocCompleted = false;
                    // An empty event URL becomes a null Url in the args, not the current Url.
                    ne = new WebBrowserNavigatingEventArgs(
                                (strUrl != string.Empty) ? new Uri(strUrl) : null,
                                _GetEventFrame());

                    this.OnNavigating(ne);

                    // The about:blank navigation for DocumentText was cancelled before the text
                    // was applied, so the pending text is dropped.
                    if (!m_fTextApplied && m_strDocText != null && ne.Cancel)
                    {
                        m_strDocText = null;
                    }

                    // The applied text is being navigated away from, so it must not be written
                    // into the next document.
                    if (m_fTextApplied && !ne.Cancel)
                    {
                        m_strDocText = null;
                    }

                    if (ne.Cancel)
                    {
                        // A cancelled navigation reports ERR_ABORT. An uncancelled one leaves err
                        // at 0 and falls through to base.WnProc.
                        err = ERR_ABORT;
                    }
                    break;

                case WM.WM_WEBBROWSER_BACKCHANGED:
                    OnCanGoBackChanged(EventArgs.Empty);
                    err = ERR_ABORT;
                    break;

                case WM.WM_WEBBROWSER_FORWARDCHANGED:
                    OnCanGoForwardChanged(EventArgs.Empty);
                    err = ERR_ABORT;
                    break;
            }

            // Messages not handled above, and Navigating when not cancelled, get default
            // processing.
            if (err == 0)
            {
                err = base.WnProc(wm, wParam, lParam);
            }

            return err;
        }

        /// <summary>
        /// URL carried by the browser message now being handled. It uses the same length-then-fill
        /// calls as Url. Only meaningful while inside WnProc.
        /// </summary>
        internal string _GetEventUrl()
        {
            PAL_ERROR   err;
            int     cch = 0;
            char[]  rgch;
            string  strUrl = null;

            err = CTL.WebBrowserGetEventUrl(
                    m_hwn,
                    null,
                    ref cch);

            if (err >= 0)
            {
                rgch = new char[cch];
                err = CTL.WebBrowserGetEventUrl(
                        m_hwn,
                        rgch,
                        ref cch);

                if (err >= 0)
                {
                    strUrl = new string(rgch);
                }
            }
            MISC.HandleAr(err);
            return strUrl;
        }

        /// <summary>
        /// Target frame of the message now being handled, read with the same two-call pattern.
        /// </summary>
        internal string _GetEventFrame()
        {
            PAL_ERROR   err;
            int     cch = 0;
            char[]  rgch;
            string  strFrame = null;

            err = CTL.WebBrowserGetEventFrame(
                    m_hwn,
                    null,
                    ref cch);

            if (err >= 0)
            {
                rgch = new char[cch];
                err = CTL.WebBrowserGetEventFrame(
                        m_hwn,
                        rgch,
                        ref cch);

                if (err >= 0) 
                {
                    strFrame = new string(rgch);
                }
            }
            MISC.HandleAr(err);
            return strFrame;
        }

        /// <summary>
        /// Occurs when the document being navigated to reaches ReadyState.Complete.
        /// </summary>
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        /// <summary>
        /// Occurs after navigation to a document is completed.
        /// </summary>
        public event WebBrowserNavigatedEventHandler Navigated;

        /// <summary>
        /// Occurs before navigation to a new document begins.
        /// </summary>
        public event WebBrowserNavigatingEventHandler Navigating;
        
        /// <summary>
        /// Occurs when the System.Windows.Forms.WebBrowser.CanGoBack property changes.
        /// </summary>
        public event EventHandler CanGoBackChanged;

        /// <summary>
        /// Occurs when the System.Windows.Forms.WebBrowser.CanGoForward property changes.
        /// </summary>
        public event EventHandler CanGoForwardChanged;
    }

    /// <summary>
    //  WebBrowserDocumentCompletedEventArgs Class
    /// </summary>
    public class WebBrowserDocumentCompletedEventArgs : EventArgs
    {
        internal Uri m_url;

        /// <summary>
        /// Initializes a new instance of the <see cref='System.Windows.Forms.WebBrowserDocumentCompletedEventArgs'/> class.
        /// </summary>
        public WebBrowserDocumentCompletedEventArgs(Uri url)
        {
            m_url = url;
        }

        /// <summary>
        ///  Url that has been navigated to.
        /// </summary>
        public Uri Url 
        { 
            get 
            {
                return m_url;
            } 
        }
    }

    /// <summary>
    /// WebBrowserNavigatedEventArgs Class
    /// </summary>
    public class WebBrowserNavigatedEventArgs : EventArgs {
        internal Uri m_url;

        /// <summary>
        /// Initializes a new instance of the <see cref='System.Windows.Forms.WebBrowserNavigatedEventArgs'/> class.
        /// </summary>
        public WebBrowserNavigatedEventArgs(Uri url) { 
            m_url = url;
        }

        /// <summary>
        ///  Url that the WebBrowser is navigating to.
        /// </summary>
        public Uri Url { 
            get { return m_url;}
        }
    }

    /// <summary>
    /// WebBrowserNavigatingEventArgs Class
    /// </summary>
    public class WebBrowserNavigatingEventArgs : System.ComponentModel.CancelEventArgs {
        internal Uri m_url;
        internal string m_strFrame;

        /// <summary>
        /// Initializes a new instance of the <see cref='System.Windows.Forms.WebBrowserNavigatingEventArgs'/> class.
        /// </summary>
        public WebBrowserNavigatingEventArgs(Uri url, string targetFrameName) 
        {
            m_url = url;
            m_strFrame = targetFrameName;
        }

        /// <summary>
        ///  Url that the WebBrowser is navigating to.
        /// </summary>
        public Uri Url
        { 
            get
            {
                return m_url;
            }
        }

        /// <summary>
        ///  Target Frame the WebBrowser will navigate to.
        /// </summary>
        public string TargetFrameName
        { 
            get
            {
                return m_strFrame;
            }
        }
    }

    /// <summary>
    ///  Range of dates, stored without time of day.
    /// </summary>
    public sealed class SelectionRange 
    {
        /// <summary>
        /// Both bounds are held at midnight; every constructor and setter strips the time of day.
        /// </summary>
        private DateTime start, end;
        
        /// <summary>
        /// Creates a new instance
        /// </summary>
        public SelectionRange() 
        {
            this.start = DateTime.MinValue.Date;
            this.end = DateTime.MaxValue.Date;
        }

        /// <summary>
        ///  Initializes a new instance of the SelectionRange class from two dates
        /// </summary>
        public SelectionRange(DateTime lower, DateTime upper)
        {
            start = DateTime.MinValue.Date;
            end = DateTime.MaxValue.Date;
            // Orders the bounds so Start is never after End. Equal inputs take the else branch
            // with the same result. Example: lower = the 3rd at 14:00 and upper = the 1st at 09:00
            // gives Start = the 1st and End = the 3rd, both at 00:00.
            if (lower < upper) 
            {    
                this.start = lower.Date;
                this.end = upper.Date;
            }
            else 
            {
                this.start = upper.Date;
                this.end = lower.Date;
            }
        }

        /// <summary>
        ///  Initializes a new instance of the SelectionRange class as a copy of another range
        /// </summary>
        public SelectionRange(SelectionRange range) 
        {
            start = DateTime.MinValue.Date;
            end = DateTime.MaxValue.Date;
            // range must not be null. The fields are copied directly, since the source already
            // holds date-only values.
            this.start = range.start;
            this.end = range.end;
        }

        /// <summary>
        /// Date last selected by the user.
        /// </summary>
        public DateTime End 
        {
            get 
            {
                return this.end;
            }

            set 
            {
                // Only the time is removed. The setters do not reorder, so End may be set before
                // Start.
                this.end = value.Date;
            }
        }

        /// <summary>
        ///  Start Selected date
        /// </summary>
        public DateTime Start
        { 
            get 
            {
                return this.start;
            }

            set 
            {
                // Like End, this does not check against the other bound.
                this.start = value.Date;
            }
        }
    }
}
