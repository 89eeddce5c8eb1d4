/*
 * Hosts an ActiveX control in a Windows Forms AxHost and turns its COM event callbacks into .NET
 * delegate calls. AttachInterfaces casts the hosted object to IWebBrowser and keeps it in
 * m_control. CreateSink registers this object as the receiver for both event interfaces, and
 * DetachSink disconnects both registrations. Once the window handle exists, OnHandleCreated
 * navigates to a blank page through m_control and sets the ready flag. Each Raise method wraps its
 * arguments in an event-args object and calls the matching delegate field if one is assigned;
 * cancellable events copy the handler's Cancel choice back through a ref parameter.
 */
namespace Honeywell.ValveTool.WebBrowser {
    using System;
    using System.Windows.Forms;

    public class WebBrowser : AxHost, DWebBrowserEvents, DWebBrowserEvents2 {
        /// <summary>
        /// Holds the hosted object cast to IWebBrowser; it stays null if the cast in
        /// AttachInterfaces throws, because that exception is caught and dropped.
        /// </summary>
        protected IWebBrowser m_control = null;
        /// <summary>
        /// Set only in OnHandleCreated, after the initial Navigate call returns, so Ready reads
        /// false until the control has a window handle.
        /// </summary>
        protected bool m_bReady = false;
        /// <summary>
        /// One connection per event interface; both are kept so DetachSink can disconnect them
        /// later.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        private AxHost.ConnectionPointCookie cookie2;

        /// <summary>
        /// The class id string passed to the base constructor tells AxHost which ActiveX control to
        /// create.
        /// </summary>
        public WebBrowser() : base("8856f961-340a-11d0-a96b-00c04fd705a2") {
        }

        public IWebBrowser control {
            get {
                return m_control;
            }
        }

        public bool Ready {
            get {
                return m_bReady;
            }
        }

        /// <summary>
        /// Registers this object twice on the hosted control, once per event interface, so
        /// callbacks from either interface reach it. If the first registration throws, the second
        /// is not attempted and both cookies stay as they were.
        /// </summary>
        protected override void CreateSink() {
            try {
                cookie = new AxHost.ConnectionPointCookie(this.GetOcx(), (DWebBrowserEvents)this, typeof(DWebBrowserEvents));
                cookie2 = new AxHost.ConnectionPointCookie(this.GetOcx(), (DWebBrowserEvents2)this, typeof(DWebBrowserEvents2));

            }
            catch {
            }
        }

        /// <summary>
        /// Disconnects in the same order as CreateSink; if the first Disconnect throws, for example
        /// on a null cookie, the second is skipped and the exception is dropped.
        /// </summary>
        protected override void DetachSink() {
            try {
                cookie.Disconnect();
                cookie2.Disconnect();

            }
            catch {
            }
        }

        protected override void AttachInterfaces() {
            try {
                m_control = (IWebBrowser)this.GetOcx();
            }
            catch {
            }
        }

        /// <summary>
        /// Base handling runs first so the handle exists before navigation starts. m_control must
        /// already be set by AttachInterfaces, or the Navigate call throws.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e) {
            base.OnHandleCreated(e);
            // Navigate takes its optional arguments by ref as object, so they are boxed into
            // locals: a zero for the flags and empty strings for the target frame, post data and
            // headers.
            object p1 = 0;
            object p2 = String.Empty;
            object p3 = String.Empty;
            object p4 = String.Empty;
            m_control.Navigate("about:blank", ref p1, ref p2, ref p3, ref p4);
            m_bReady = true;
        }

        /// <summary>
        /// These handlers are public delegate fields, not events, so any holder of the control can
        /// assign or invoke them directly; a null field means no handler, and the raise does
        /// nothing.
        /// </summary>
        public BeforeNavigateEventHandler BeforeNavigate;
        public virtual void RaiseBeforeNavigate(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel) {
            BeforeNavigateEventArgs e = new BeforeNavigateEventArgs(URL, Flags, TargetFrameName, ref PostData, Headers, ref Cancel);
            if (BeforeNavigate != null) BeforeNavigate(this, e);
            // Copies the handler's decision back through the ref parameter, so a handler that sets
            // e.Cancel to true makes the caller see true.
            Cancel = e.Cancel;
        }
        public NavigateCompleteEventHandler NavigateComplete;
        public virtual void RaiseNavigateComplete(string url) {
            NavigateCompleteEventArgs e = new NavigateCompleteEventArgs(url);
            if (NavigateComplete != null) NavigateComplete(this, e);
        }
        public FrameBeforeNavigateEventHandler FrameBeforeNavigate;
        public virtual void RaiseFrameBeforeNavigate(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel) {
            FrameBeforeNavigateEventArgs e = new FrameBeforeNavigateEventArgs(URL, Flags, TargetFrameName, ref PostData, Headers, ref Cancel);
            if (FrameBeforeNavigate != null) FrameBeforeNavigate(this, e);
            Cancel = e.Cancel;
        }
        public FrameNavigateCompleteEventHandler FrameNavigateComplete;
        public virtual void RaiseFrameNavigateComplete(string url) {
            FrameNavigateCompleteEventArgs e = new FrameNavigateCompleteEventArgs(url);
            if (FrameNavigateComplete != null) FrameNavigateComplete(this, e);
        }
        public FrameNewWindowEventHandler FrameNewWindow;
        public virtual void RaiseFrameNewWindow(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel) {
            FrameNewWindowEventArgs e = new FrameNewWindowEventArgs(URL, Flags, TargetFrameName, ref PostData, Headers, ref Cancel);
            if (FrameNewWindow != null) FrameNewWindow(this, e);
            Cancel = e.Cancel;
        }
        public StatusTextChangeEventHandler StatusTextChange;
        public virtual void RaiseStatusTextChange(string Text) {
            StatusTextChangeEventArgs e = new StatusTextChangeEventArgs(Text);
            if (StatusTextChange != null) StatusTextChange(this, e);
        }
        public ProgressChangeEventHandler ProgressChange;
        /// <summary>
        /// Both values are passed on exactly as received; no percentage is computed here.
        /// </summary>
        public virtual void RaiseProgressChange(int PROGRESS, int ProgressMax) {
            ProgressChangeEventArgs e = new ProgressChangeEventArgs(PROGRESS, ProgressMax);
            if (ProgressChange != null) ProgressChange(this, e);
        }
        public CommandStateChangeEventHandler CommandStateChange;
        public virtual void RaiseCommandStateChange(int Command, bool Enable) {
            CommandStateChangeEventArgs e = new CommandStateChangeEventArgs(Command, Enable);
            if (CommandStateChange != null) CommandStateChange(this, e);
        }
        public DownloadBeginEventHandler DownloadBegin;
        /// <summary>
        /// Carries no data; the args object exists only to fit the handler signature.
        /// </summary>
        public virtual void RaiseDownloadBegin() {
            DownloadBeginEventArgs e = new DownloadBeginEventArgs();
            if (DownloadBegin != null) DownloadBegin(this, e);
        }
        public DownloadCompleteEventHandler DownloadComplete;
        public virtual void RaiseDownloadComplete() {
            DownloadCompleteEventArgs e = new DownloadCompleteEventArgs();
            if (DownloadComplete != null) DownloadComplete(this, e);
        }
        public TitleChangeEventHandler TitleChange;
        public virtual void RaiseTitleChange(string Text) {
            TitleChangeEventArgs e = new TitleChangeEventArgs(Text);
            if (TitleChange != null) TitleChange(this, e);
        }
        public PropertyChangeEventHandler PropertyChange;
        public virtual void RaisePropertyChange(string Property) {
            PropertyChangeEventArgs e = new PropertyChangeEventArgs(Property);
            if (PropertyChange != null) PropertyChange(this, e);
        }
        /// <summary>
        /// Declared protected, unlike most handler fields here, so only this class and its
        /// subclasses can assign it.
        /// </summary>
        protected BeforeNavigate2EventHandler BeforeNavigate2;
        public virtual void RaiseBeforeNavigate2(object pDisp, string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel) {
            BeforeNavigate2EventArgs e = new BeforeNavigate2EventArgs(pDisp, URL, Flags, TargetFrameName, ref PostData, Headers, ref Cancel);
            if (BeforeNavigate2 != null) BeforeNavigate2(this, e);
            Cancel = e.Cancel;
        }
        public NewWindow2EventHandler NewWindow2;
        /// <summary>
        /// Both pDisp and Cancel are written back to the caller, so a handler can supply a
        /// replacement object as well as cancel the new window.
        /// </summary>
        public virtual void RaiseNewWindow2(ref object pDisp, ref bool Cancel) {
            NewWindow2EventArgs e = new NewWindow2EventArgs(ref pDisp, ref Cancel);
            if (NewWindow2 != null) NewWindow2(this, e);
            Cancel = e.Cancel;
            pDisp = e.pDisp;
        }
        protected NavigateComplete2EventHandler NavigateComplete2;
        public virtual void RaiseNavigateComplete2(object pDisp, object URL) {
            // The URL arrives as object; the as-cast passes null when it is not a string, whereas
            // RaiseDocumentComplete passes its URL object unchanged.
            NavigateComplete2EventArgs e = new NavigateComplete2EventArgs(pDisp, URL as string);
            if (NavigateComplete2 != null) NavigateComplete2(this, e);
        }
        public DocumentCompleteEventHandler DocumentComplete;
        public virtual void RaiseDocumentComplete(object pDisp, object URL) {
            DocumentCompleteEventArgs e = new DocumentCompleteEventArgs(pDisp, URL);
            if (DocumentComplete != null) DocumentComplete(this, e);
        }
        public OnQuitEventHandler OnQuit;
        public virtual void RaiseOnQuit() {
            OnQuitEventArgs e = new OnQuitEventArgs();
            if (OnQuit != null) OnQuit(this, e);
        }
        public OnVisibleEventHandler OnVisible;
        /// <summary>
        /// Each of these single-flag raisers passes its bool on unchanged and, unlike the
        /// cancellable ones, returns nothing to the caller.
        /// </summary>
        public virtual void RaiseOnVisible(bool Visible) {
            OnVisibleEventArgs e = new OnVisibleEventArgs(Visible);
            if (OnVisible != null) OnVisible(this, e);
        }
        public OnToolBarEventHandler OnToolBar;
        public virtual void RaiseOnToolBar(bool ToolBar) {
            OnToolBarEventArgs e = new OnToolBarEventArgs(ToolBar);
            if (OnToolBar != null) OnToolBar(this, e);
        }
        public OnMenuBarEventHandler OnMenuBar;
        public virtual void RaiseOnMenuBar(bool MenuBar) {
            OnMenuBarEventArgs e = new OnMenuBarEventArgs(MenuBar);
            if (OnMenuBar != null) OnMenuBar(this, e);
        }
        public OnStatusBarEventHandler OnStatusBar;
        public virtual void RaiseOnStatusBar(bool StatusBar) {
            OnStatusBarEventArgs e = new OnStatusBarEventArgs(StatusBar);
            if (OnStatusBar != null) OnStatusBar(this, e);
        }
        public OnFullScreenEventHandler OnFullScreen;
        public virtual void RaiseOnFullScreen(bool FullScreen) {
            OnFullScreenEventArgs e = new OnFullScreenEventArgs(FullScreen);
            if (OnFullScreen != null) OnFullScreen(this, e);
        }
        public OnTheaterModeEventHandler OnTheaterMode;
        /// <summary>
        /// If no handler is assigned, the args object is still built but then discarded.
        /// </summary>
        public virtual void RaiseOnTheaterMode(bool TheaterMode) {
            OnTheaterModeEventArgs e = new OnTheaterModeEventArgs(TheaterMode);
            if (OnTheaterMode != null) OnTheaterMode(this, e);
        }
    }
}
