using System;
using System.ComponentModel;
using Honeywell.ValveTool;

namespace Honeywell.ValveTool.WebBrowser
{
    /// <summary>
    /// Event data raised before the browser navigates; a handler can set Cancel to stop the
    /// navigation.
    /// </summary>
    public class BeforeNavigateEventArgs : CancelEventArgs
    {
        private string m_URL;
        private int m_Flags;
        private string m_TargetFrameName;
        private object m_PostData;
        private string m_Headers;
        
        /// <summary>
        /// Cancel seeds the base Cancel property; the ref is only read, so setting Cancel on these
        /// args does not write back to the caller's variable, which the raiser must copy back
        /// itself.
        /// </summary>
        public BeforeNavigateEventArgs(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel) : base (Cancel)
        {
            m_URL = URL;
            m_Flags = Flags;
            m_TargetFrameName = TargetFrameName;
            // PostData is stored as the object reference passed in; replacing it later through the
            // ref parameter is not seen here.
            m_PostData = PostData;
            m_Headers = Headers;
        }

        public string URL
        {
            get
            {
                return m_URL;
            }
        }

        public int Flags
        {
            get
            {
                return m_Flags;
            }
        }

        public string TargetFrameName
        {
            get
            {
                return m_TargetFrameName;
            }
        }

        public object PostData
        {
            get
            {
                return m_PostData;
            }
        }

        public string Headers
        {
            get
            {
                return m_Headers;
            }
        }
    }
    
    public class NavigateCompleteEventArgs : System.EventArgs
    {
        public NavigateCompleteEventArgs(string url)
        {
            this.url = url;
        }
        public string Url
        {
            get
            {
                return url;
            }
        }
        private string url;
    }
    
    /// <summary>
    /// Same fields and cancel behaviour as BeforeNavigateEventArgs, raised for navigation inside a
    /// frame.
    /// </summary>
    public class FrameBeforeNavigateEventArgs : CancelEventArgs
    {
        private string m_URL;
        private int m_Flags;
        private string m_TargetFrameName;
        private object m_PostData;
        private string m_Headers;

        public FrameBeforeNavigateEventArgs(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel) : base (Cancel)
        {
            m_URL = URL;
            m_Flags = Flags;
            m_TargetFrameName = TargetFrameName;
            m_PostData = PostData;
            m_Headers = Headers;
        }
        public string URL
        {
            get
            {
                return m_URL;
            }
        }
        public int Flags
        {
            get
            {
                return m_Flags;
            }
        }
		public string TargetFrameName
		{
			get
			{
				return m_TargetFrameName;
			}
		}
		public object PostData
		{
			get
			{
				return m_PostData;
			}
		}
		public string Headers
		{
			get
			{
				return m_Headers;
			}
		}
	}
	
/// <summary>
/// URL is kept as object, unlike the string URL of the other frame events.
/// </summary>
public class FrameNavigateCompleteEventArgs  : System.EventArgs
{
	private object m_URL;
	
	public FrameNavigateCompleteEventArgs (object URL) 
	{
		m_URL = URL;
	}
	
	
	public object URL
	{
		get
		{
			return m_URL;
		}
	}
}

/// <summary>
/// Raised before a frame opens a new window; Cancel suppresses it, with the same copy-back rule as
/// the navigate events.
/// </summary>
public class FrameNewWindowEventArgs : CancelEventArgs
{
	private string m_URL;
	private int m_Flags;
	private string m_TargetFrameName;
	private object m_PostData;
	private string m_Headers;

	public FrameNewWindowEventArgs
		(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel) : base (Cancel)
	{
		m_URL = URL;
		m_Flags = Flags;
		m_TargetFrameName = TargetFrameName;
		m_PostData = PostData;
		m_Headers = Headers;
	}
	
	public string URL
	{
		get
		{
			return m_URL;
		}
	}
	
	public int Flags
	{
		get
		{
			return m_Flags;
		}
	}
	
	public string TargetFrameName
	{
		get
		{
			return m_TargetFrameName;
		}
	}

	public object PostData
	{
		get
		{
			return m_PostData;
		}
	}

	public string Headers
	{
		get
		{
			return m_Headers;
		}
	}	
}

public class StatusTextChangeEventArgs : System.EventArgs
{
	private string m_text;

	public StatusTextChangeEventArgs (string Text)
	{
		m_text = Text;
	}

	public string Text
	{
		get
		{
			return m_text;
		}
	}
}

/// <summary>
/// Progress is reported against ProgressMax; the values are passed through unchanged, so no range
/// is enforced here.
/// </summary>
public class ProgressChangeEventArgs : System.EventArgs
{
	private int m_progress;
	private int m_progressmax;

	public ProgressChangeEventArgs (int Progress, int ProgressMax)
	{
		m_progress = Progress;
		m_progressmax = ProgressMax;
	}

	public int Progress
	{
		get
		{
			return m_progress;
		}
	}

	public int ProgressMax
	{
		get
		{
			return m_progressmax;
		}
	}
}

/// <summary>
/// Command is the raw integer identifier from the browser; Enable tells whether that command is now
/// available.
/// </summary>
public class CommandStateChangeEventArgs: System.EventArgs
{
	private int m_command;
	private bool m_enable;

	public CommandStateChangeEventArgs (int Command, bool Enable)
	{
		m_command = Command;
		m_enable = Enable;
	}

	public int Command
	{
		get
		{
			return m_command;
		}
	}

	public bool Enable
	{
		get
		{
			return m_enable;
		}
	}
}

public class DownloadBeginEventArgs : System.EventArgs
{
	public DownloadBeginEventArgs() {}
}

public class DownloadCompleteEventArgs  : System.EventArgs
{
	public DownloadCompleteEventArgs() {}
}

public class TitleChangeEventArgs : System.EventArgs
{
	private string m_text;
	public TitleChangeEventArgs (string Text)
	{
		m_text = Text;
	}

	public string Text
	{
		get
		{
			return m_text;
		}
	}
}	
	
public class PropertyChangeEventArgs : System.EventArgs
{
	private string m_propertytext;

	public PropertyChangeEventArgs (string Property)
	{
		m_propertytext = Property;
	}

	public string Property
	{
		get
		{
			return m_propertytext;
		}
	}
}

/// <summary>
/// Like BeforeNavigateEventArgs but also carries pDisp, the object of the frame or window that is
/// navigating.
/// </summary>
public class BeforeNavigate2EventArgs : CancelEventArgs
{
	private object m_pDisp;
	private string m_URL;
	private int m_Flags;
	private string m_TargetFrameName;
	private object m_PostData;
	private string m_Headers;

	public BeforeNavigate2EventArgs(object pDisp, string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel) : base (Cancel)
	{
		m_pDisp = pDisp;
		m_URL = URL;
		m_Flags = Flags;
		m_TargetFrameName = TargetFrameName;
		m_PostData = PostData;
		m_Headers = Headers;
	}
	public object pDisp 
	{
		get
		{
			return m_pDisp;
		}
	}
	public string URL
	{
		get
		{
			return m_URL;
		}
	}
	public int Flags
	{
		get
		{
			return m_Flags;
		}
	}
	public string TargetFrameName
	{
		get
		{
			return m_TargetFrameName;
		}
	}
	public object PostData
	{
		get
		{
			return m_PostData;
		}
	}
	public string Headers
	{
		get
		{
			return m_Headers;
		}
	}
}

/// <summary>
/// pDisp is settable so a handler can supply the object for the new window; the raiser must read it
/// back after the event, since the ref constructor argument is not updated.
/// </summary>
public class NewWindow2EventArgs : CancelEventArgs
{
	private	object m_pDisp;

	public NewWindow2EventArgs (ref object pDisp, ref bool cancel) : base (cancel)
	{
		m_pDisp = pDisp;
	}

	public object pDisp 
	{
		set
		{
			m_pDisp = value;
		}
		get
		{
			return m_pDisp;
		}
	}
}

public class NavigateComplete2EventArgs :System.EventArgs
{
	private object m_pDisp;
	private object m_URL;

	/// <summary>
	/// pDisp and URL are passed through as untyped objects from the browser.
	/// </summary>
	public NavigateComplete2EventArgs(object pDisp, object URL)
	{
		m_pDisp = pDisp;
		m_URL = URL;
	}
	public object pDisp 
	{
		get
		{
			return m_pDisp;
		}
	}
	public object URL
	{
		get
		{
			return m_URL;
		}
	}
}

public class DocumentCompleteEventArgs :System.EventArgs
{	
	private object m_pDisp;
	private object m_URL;

	/// <summary>
	/// Raised when a document finishes loading; with frames it can be raised once per frame, told
	/// apart by pDisp.
	/// </summary>
	public DocumentCompleteEventArgs(object pDisp, object URL)
	{
		m_pDisp = pDisp;
		m_URL = URL;
	}
	public object pDisp 
	{
		get
		{
			return m_pDisp;
		}
	}
	public object URL
	{
		get
		{
			return m_URL;
		}
	}
}

public class OnQuitEventArgs : System.EventArgs
{
	public OnQuitEventArgs() {}
}

/// <summary>
/// The bool holds the new state the browser reports; the same holds for the toolbar, menu bar,
/// status bar, full screen and theater mode events below.
/// </summary>
public class OnVisibleEventArgs : System.EventArgs
{
	private bool m_Visible;

	public OnVisibleEventArgs(bool Visible)
	{
		m_Visible = Visible;
	}

	public bool Visible
	{
		get
		{
			return m_Visible;
		}
	}
}

public class OnToolBarEventArgs : System.EventArgs
{
	private bool m_ToolBar;

	public OnToolBarEventArgs(bool ToolBar)
	{
		m_ToolBar = ToolBar;
	}

	public bool ToolBar
	{
		get
		{
			return m_ToolBar;
		}
	}
}

public class OnMenuBarEventArgs : System.EventArgs
{
	private bool m_MenuBar;

	public OnMenuBarEventArgs(bool MenuBar)
	{
		m_MenuBar = MenuBar;
	}

	public bool MenuBar
	{
		get
		{
			return m_MenuBar;
		}
	}
}

public class OnStatusBarEventArgs : System.EventArgs
{
	private bool m_StatusBar;

	public OnStatusBarEventArgs(bool StatusBar)
	{
		m_StatusBar = StatusBar;
	}

	public bool StatusBar
	{
		get
		{
			return m_StatusBar;
		}
	}
}

public class OnFullScreenEventArgs : System.EventArgs
{
	private bool m_FullScreen;
	
	public OnFullScreenEventArgs(bool FullScreen)
	{
		m_FullScreen = FullScreen;
	}
	
	public bool FullScreen
	{
		get
		{
			return m_FullScreen;
		}
	}
}

public class OnTheaterModeEventArgs : System.EventArgs
{
	private bool m_TheaterMode;

	public OnTheaterModeEventArgs(bool TheaterMode)
	{
		m_TheaterMode = TheaterMode;
	}

	public bool TheaterMode
	{
		get
		{
			return m_TheaterMode;
		}
	}
}

}
