using System;

namespace Honeywell.ValveTool.WebBrowser
{
	/// <summary>
	/// Defines the title change event arguments.
	/// </summary>
	public class TitleChangeEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the new title.
		/// </summary>
		private string mNewTitle;

		/// <summary>
		/// Constructs the title change event.
		/// </summary>
		/// <param name="Title"></param>
		public TitleChangeEventArgs(string Title) : base()
		{
			// The title is stored as given, so it may be null or empty, and the property returns
			// exactly this value.
			mNewTitle = Title;
		}

		/// <summary>
		/// Get's the new title.
		/// </summary>
		public string Title
		{
			get
			{
				return mNewTitle;
			}
		}
	}

	/// <summary>
	/// Delegate for the Title change event.
	/// </summary>
	public delegate void TitleChangeEventHandler(object s, TitleChangeEventArgs e);

	/// <summary>
	/// Defines the status text change event arguments.
	/// </summary>
	public class StatusTextChangeEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the new text.
		/// </summary>
		private string mNewText;

		/// <summary>
		/// Constructs the status text change event.
		/// </summary>
		/// <param name="ctarg"></param>
		public StatusTextChangeEventArgs(string ctarg) : base()
		{
			// There is no null check, so status text may be null or empty and is passed through
			// unchanged.
			mNewText = ctarg;
		}

		/// <summary>
		/// Get's the new text.
		/// </summary>
		public string Text
		{
			get
			{
				return mNewText;
			}
		}
	}

	/// <summary>
	/// Delegate for the status text change event.
	/// </summary>
	public delegate void StatusTextChangeEventHandler(object s, StatusTextChangeEventArgs e);

	/// <summary>
	/// Defines the progress change event arguments.
	/// </summary>
	public class ProgressChangeEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the progress values.
		/// </summary>
		private int mProgress,mProgressMax;

		/// <summary>
		/// Constructs the progress change event.
		/// </summary>
		/// <param name="Progress"></param>
		/// <param name="ProgressMax"></param>
		public ProgressChangeEventArgs(int Progress,int ProgressMax) : base()
		{
			// Both values are stored unchecked, so nothing here keeps Progress at or below
			// ProgressMax. A percentage must guard against a ProgressMax of zero, since integer
			// division by zero throws. For example, Progress 50 and ProgressMax 200 give 50 * 100
			// / 200 = 25. In int arithmetic, Progress * 100 overflows once Progress exceeds
			// 21474836.
			mProgress	= Progress;
			mProgressMax= ProgressMax;
		}

		/// <summary>
		/// Get's the progress.
		/// </summary>
		public int Progress
		{
			get
			{
				return mProgress;
			}
		}
	
		public int ProgressMax
		{
			get
			{
				return mProgressMax;
			}
		}
	}

	/// <summary>
	/// Delegate for the progress change event.
	/// </summary>
	public delegate void ProgressChangeEventHandler(object s, ProgressChangeEventArgs e);

	/// <summary>
	/// Defines the command state change event arguments.
	/// </summary>
	public class CommandStateChangeEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the newly changed command.
		/// </summary>
		private int mCommand;

		/// <summary>
		/// Stores whether it is enabled.
		/// </summary>
		private bool mEnabled;

		/// <summary>
		/// Constructs the command state change event.
		/// </summary>
		/// <param name="Command">Command changed.</param>
		/// <param name="Enable">Whether is enabled or not.</param>
		public CommandStateChangeEventArgs(int Command,bool Enable) : base()
		{
			// Command is kept as the raw int the browser sent. This class attaches no meaning or
			// range check to it.
			mCommand = Command;
			mEnabled = Enable;
		}

		/// <summary>
		/// Gets the newly changed command.
		/// </summary>
		public int Command
		{
			get
			{
				return mCommand;
			}
		}

		/// <summary>
		/// Gets whether it is enabled.
		/// </summary>
		public bool Enabled
		{
			get
			{
				return mEnabled;
			}
		}
	}
	
	/// <summary>
	/// Delegate for the command state change event.
	/// </summary>
	public delegate void CommandStateChangeEventHandler(object s, CommandStateChangeEventArgs e);

	/// <summary>
	/// Defines the property change event arguments.
	/// </summary>
	public class PropertyChangeEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the changed property.
		/// </summary>
		private string mProperty;

		/// <summary>
		/// Constructs the property change event.
		/// </summary>
		/// <param name="Property"></param>
		public PropertyChangeEventArgs(string Property) : base()
		{
			// The property name is kept as the raw string received, without validation.
			mProperty = Property;
		}

		/// <summary>
		/// Get's the new property change.
		/// </summary>
		public string Property
		{
			get
			{
				return mProperty;
			}
		}
	}
	
	/// <summary>
	/// Delegate for the property change event.
	/// </summary>
	public delegate void PropertyChangeEventHandler(object s, PropertyChangeEventArgs e);

	/// <summary>
	/// Defines the before navigate 2 event arguments.
	/// </summary>
	public class BeforeNavigate2EventArgs : EventArgs
	{
		/// <summary>
		/// Stores the pDisp.
		/// </summary>
		private object mpDisp;

		/// <summary>
		/// Stores the URL.
		/// </summary>
		private string mUrl;

		/// <summary>
		/// Stores the Flags.
		/// </summary>
		private int mFlags;

		/// <summary>
		/// Stores the TargetFrameName.
		/// </summary>
		private string mTargetFrameName;

		/// <summary>
		/// Stores the potentially cancel request.
		/// </summary>
		private bool mCancel;

		/// <summary>
		/// Stores the PostData.
		/// </summary>
		private object mPostData;

		/// <summary>
		/// Stores the Headers.
		/// </summary>
		private string mHeaders;

		/// <summary>
		/// Constructor for the before navigate 2 event.
		/// </summary>
		/// <param name="pDisp"></param>
		/// <param name="URL"></param>
		/// <param name="Flags"></param>
		/// <param name="TargetFrameName"></param>
		/// <param name="PostData"></param>
		/// <param name="Headers"></param>
		/// <param name="Cancel"></param>
		public BeforeNavigate2EventArgs(object pDisp, string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel) : base()
		{
			// pDisp is stored as the same object reference received, with no cast or null check.
			// Comparing or querying it is left to the reader.
			mpDisp			= pDisp;
			mUrl			= URL;
			mFlags			= Flags;
			mTargetFrameName= TargetFrameName;
			// PostData arrives by reference, but only the object it points to at this moment is
			// kept. There is no setter, so a handler cannot swap in other post data through this
			// class.
			mPostData		= PostData;
			mHeaders		= Headers;
			// The Cancel value is copied when this object is built, so it stays unlinked from the
			// ref argument. A handler that sets Cancel changes only mCancel. The code raising the
			// event must read e.Cancel after all handlers have run and write it into its own ref
			// bool; until then the browser's value keeps what it had.
			mCancel			= Cancel;
		}
	
		/// <summary>
		/// Gets the IDispatch.
		/// </summary>
		public object pDisp
		{
			get
			{
				return mpDisp;
			}
		}

		/// <summary>
		/// Gets the Url.
		/// </summary>
		public string Url
		{
			get
			{
				return mUrl;
			}
		}

		/// <summary>
		/// Gets the Flags.
		/// </summary>
		public int Flags
		{
			get
			{
				return mFlags;
			}
		}

		/// <summary>
		/// Gets the TargetFrameName.
		/// </summary>
		public string TargetFrameName
		{
			get
			{
				return mTargetFrameName;
			}
		}

		/// <summary>
		/// Gets the PostData.
		/// </summary>
		public object PostData
		{
			get
			{
				return mPostData;
			}
		}

		/// <summary>
		/// Gets the Headers.
		/// </summary>
		public string Headers
		{
			get
			{
				return mHeaders;
			}
		}

		/// <summary>
		/// Gets or Sets the Cancel.
		/// </summary>
		public bool Cancel
		{
			get
			{
				return mCancel;
			}
			set
			{
				// This is the only setter in the class, and every other value is fixed at
				// construction. Setting it to true has no effect on the navigation until the
				// raiser copies it back.
				mCancel = value;
			}
		}
	}

	/// <summary>
	/// Delegate for the before navigate 2 event.
	/// </summary>
	public delegate void BeforeNavigate2EventHandler(object s, BeforeNavigate2EventArgs e);

	/// <summary>
	/// Defines the before navigate event arguments.
	/// </summary>
	public class BeforeNavigateEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the Url.
		/// </summary>
		private string mUrl;

		/// <summary>
		/// Stores the Flags.
		/// </summary>
		private int mFlags;

		/// <summary>
		/// Stores the TargetFrame.
		/// </summary>
		private string mTargetFrame;

		/// <summary>
		/// Stores the PostData.
		/// </summary>
		private object mPostData;

		/// <summary>
		/// Stores the Headers.
		/// </summary>
		private string mHeaders;

		/// <summary>
		/// Stores the potentially canceled request.
		/// </summary>
		private bool mCancel;

		/// <summary>
		/// Constructs the before navigate event.
		/// </summary>
		/// <param name="Url"></param>
		/// <param name="Flags"></param>
		/// <param name="TargetFrame"></param>
		/// <param name="PostData"></param>
		/// <param name="Headers"></param>
		/// <param name="Cancel"></param>
		public BeforeNavigateEventArgs(string Url, int Flags, string TargetFrame, ref object PostData, string Headers, ref bool Cancel) : base()
		{
			mUrl		= Url;
			mFlags		= Flags;
			mTargetFrame= TargetFrame;
			mPostData	= PostData;
			mHeaders	= Headers;
			// The same copy rule as BeforeNavigate2EventArgs applies: the ref parameters are read
			// once, and the raiser has to write a changed Cancel back.
			mCancel		= Cancel;
		}

		/// <summary>
		/// Gets the Url.
		/// </summary>
		public string Url
		{
			get
			{
				return mUrl;
			}
		}

		/// <summary>
		/// Gets the Flags.
		/// </summary>
		public int Flags
		{
			get
			{
				return mFlags;
			}
		}

		/// <summary>
		/// Gets the Target Frame.
		/// </summary>
		public string TargetFrame
		{
			get
			{
				return mTargetFrame;
			}
		}

		/// <summary>
		/// Gets the PostData.
		/// </summary>
		public object PostData
		{
			get
			{
				return mPostData;
			}
		}

		/// <summary>
		/// Gets the Headers.
		/// </summary>
		public string Headers
		{
			get
			{
				return mHeaders;
			}
		}

		/// <summary>
		/// Gets or Sets the Cancel.
		/// </summary>
		public bool Cancel
		{
			get
			{
				return mCancel;
			}
			set
			{
				// Setting this alters only the stored copy. The constructor comment explains how
				// the value reaches the browser.
				mCancel = value;
			}
		}
	}

		/// <summary>
	/// Delegates for the before navigate event.
	/// </summary>
	public delegate void BeforeNavigateEventHandler(object s, BeforeNavigateEventArgs e);

	/// <summary>
	/// Delegate for the navigate complete event.
	/// </summary>
	public delegate void NavigateCompleteEventHandler(object s, NavigateCompleteEventArgs e);

	/// <summary>
	/// Defines the navigate complete 2 event arguments.
	/// </summary>
	public class NavigateComplete2EventArgs : EventArgs
	{
		/// <summary>
		/// Stores the pDisp.
		/// </summary>
		private object mpDisp;

		/// <summary>
		/// Stores the URL.
		/// </summary>
		private string mUrl;

		/// <summary>
		/// Constructs the navigate complete 2 event.
		/// </summary>
		/// <param name="pDisp"></param>
		/// <param name="URL"></param>
		public NavigateComplete2EventArgs(object pDisp, string URL) : base()
		{
			mpDisp	= pDisp;
			// Only a string is accepted here, so the VARIANT URL of RaiseNavigateComplete2 has to
			// be converted before this constructor is called. A null URL is stored as null.
			mUrl	= URL;
		}

		/// <summary>
		/// Gets the IDispatch.
		/// </summary>
		public object pDisp
		{
			get
			{
				return mpDisp;
			}
		}

		/// <summary>
		/// Gets the URL.
		/// </summary>
		public string URL
		{
			get
			{
				return mUrl;
			}
		}
	}

	/// <summary>
	/// Delegate for the navigate complete 2 event.
	/// </summary>
	public delegate void NavigateComplete2EventHandler(object s, NavigateComplete2EventArgs e);

	/// <summary>
	/// Defines the document complete event arguments.
	/// </summary>
	public class DocumentCompleteEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the pDisp.
		/// </summary>
		private object mpDisp;

		/// <summary>
		/// Stores the URL.
		/// </summary>
		private object mUrl;

		/// <summary>
		/// Constructs the document complete event.
		/// </summary>
		/// <param name="pDisp"></param>
		/// <param name="URL"></param>
		public DocumentCompleteEventArgs(object pDisp, object URL) : base()
		{
			mpDisp	= pDisp;
			// Unlike NavigateComplete2EventArgs, this keeps the URL as the raw object, so readers
			// must test its type before treating it as text.
			mUrl	= URL;
		}

		/// <summary>
		/// Gets the IDispatch.
		/// </summary>
		public object pDisp
		{
			get
			{
				return mpDisp;
			}
		}

		/// <summary>
		/// Gets the URL.
		/// </summary>
		public object URL
		{
			get
			{
				return mUrl;
			}
		}
	}

	/// <summary>
	/// Delegate for the document complete event.
	/// </summary>
	public delegate void DocumentCompleteEventHandler(object s, DocumentCompleteEventArgs e);

	/// <summary>
	/// Defines the new window 2 event arguments.
	/// </summary>
	public class NewWindow2EventArgs : EventArgs
	{
		/// <summary>
		/// Stores the pDisp.
		/// </summary>
		private object mpDisp;

		/// <summary>
		/// Stores the cancel value.
		/// </summary>
		private bool mCancel;

		/// <summary>
		/// Constructs the new window 2 event.
		/// </summary>
		/// <param name="pDisp"></param>
		/// <param name="Cancel"></param>
		public NewWindow2EventArgs(ref object pDisp, ref bool Cancel) : base()
		{
			// RaiseNewWindow2 passes pDisp In and Out, but here it is copied and has no setter. A
			// handler therefore cannot hand back a window object through this class.
			mpDisp	= pDisp;
			// As in BeforeNavigate2EventArgs, Cancel is a copy. The raiser must copy e.Cancel back
			// into its ref argument after the handlers return.
			mCancel	= Cancel;
		}

		/// <summary>
		/// Gets the IDispatch.
		/// </summary>
		public object pDisp
		{
			get
			{
				return mpDisp;
			}
		}

		/// <summary>
		/// Gets or Sets the Cancel property.
		/// </summary>
		public bool Cancel
		{
			get
			{
				return mCancel;
			}
			set
			{
				// A value set here stays in this object and reaches the browser only through the
				// raiser's copy-back.
				mCancel = value;
			}
		}
	}

	/// <summary>
	/// Delegate for the New Window 2 event.
	/// </summary>
	public delegate void NewWindow2EventHandler(object s, NewWindow2EventArgs e);

	/// <summary>
	/// Defines the OnVisible event arguments.
	/// </summary>
	public class OnVisibleEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the BOOLean whether the browser is visible or not.
		/// </summary>
		private bool mVisible;

		/// <summary>
		/// Constructs the OnVisible event.
		/// </summary>
		/// <param name="Visible"></param>
		public OnVisibleEventArgs(bool Visible) : base()
		{
			mVisible = Visible;
		}

		/// <summary>
		/// Gets the Visible value.
		/// </summary>
		public bool Visible
		{
			get
			{
				return mVisible;
			}
		}
	}

	/// <summary>
	/// Delegate for the on Visible change event.
	/// </summary>
	public delegate void OnVisibleEventHandler(object s, OnVisibleEventArgs e);

	/// <summary>
	/// Defines the OnToolBar event arguments.
	/// </summary>
	public class OnToolBarEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the BOOLean whether the toolbar is visible or not.
		/// </summary>
		private bool mToolBar;

		/// <summary>
		/// Constructs the OnToolBar event.
		/// </summary>
		/// <param name="ToolBar"></param>
		public OnToolBarEventArgs(bool ToolBar) : base()
		{
			mToolBar = ToolBar;
		}

		/// <summary>
		/// Gets the ToolBar value.
		/// </summary>
		public bool ToolBar
		{
			get
			{
				return mToolBar;
			}
		}
	}

	/// <summary>
	/// Delegate for the on ToolBar change event.
	/// </summary>
	public delegate void OnToolBarEventHandler(object s, OnToolBarEventArgs e);

	/// <summary>
	/// Defines the OnMenuBar event arguments.
	/// </summary>
	public class OnMenuBarEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the BOOLean whether the menubar is visible or not.
		/// </summary>
		private bool mMenuBar;
		
		/// <summary>
		/// Constructs the OnMenuBar event.
		/// </summary>
		/// <param name="MenuBar"></param>
		public OnMenuBarEventArgs(bool MenuBar) : base()
		{
			mMenuBar = MenuBar;
		}

		/// <summary>
		/// Gets the MenuBar value.
		/// </summary>
		public bool MenuBar
		{
			get
			{
				return mMenuBar;
			}
		}
	}

	/// <summary>
	/// Delegate for the on MenuBar change event.
	/// </summary>
	public delegate void OnMenuBarEventHandler(object s, OnMenuBarEventArgs e);

	/// <summary>
	/// Defines the OnStatusBar event arguments.
	/// </summary>
	public class OnStatusBarEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the BOOLean whether the StatusBar is visible or not.
		/// </summary>
		private bool mStatusBar;

		/// <summary>
		/// Constructs the OnStatusBar event.
		/// </summary>
		/// <param name="StatusBar"></param>
		public OnStatusBarEventArgs(bool StatusBar) : base()
		{
			mStatusBar = StatusBar;
		}
	
		/// <summary>
		/// Gets the StatusBar value.
		/// </summary>
		public bool StatusBar
		{
			get
			{
				return mStatusBar;
			}
		}
	}

	/// <summary>
	/// Delegate for the on StatusBar change event.
	/// </summary>
	public delegate void OnStatusBarEventHandler(object s, OnStatusBarEventArgs e);

	/// <summary>
	/// Defines the OnFullScreen event arguments.
	/// </summary>
	public class OnFullScreenEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the BOOLean whether it is FullScreen or not.
		/// </summary>
		private bool mFullScreen;

		/// <summary>
		/// Constructs the OnFullScreen event.
		/// </summary>
		/// <param name="FullScreen"></param>
		public OnFullScreenEventArgs(bool FullScreen) : base()
		{
			mFullScreen = FullScreen;
		}

		/// <summary>
		/// Gets the FullScreen value.
		/// </summary>
		public bool FullScreen
		{
			get
			{
				return mFullScreen;
			}
		}
	}

	/// <summary>
	/// Delegate for the on FullScreen change event.
	/// </summary>
	public delegate void OnFullScreenEventHandler(object s, OnFullScreenEventArgs e);

	/// <summary>
	/// Defines the OnTheaterMode event arguments.
	/// </summary>
	public class OnTheaterModeEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the BOOLean whether the TheaterMode is visible or not.
		/// </summary>
		private bool mTheaterMode;

		/// <summary>
		/// Constructs the OnTheaterMode event.
		/// </summary>
		/// <param name="TheaterMode"></param>
		public OnTheaterModeEventArgs(bool TheaterMode) : base()
		{
			mTheaterMode = TheaterMode;
		}

		/// <summary>
		/// Gets the TheaterMode value.
		/// </summary>
		public bool TheaterMode
		{
			get
			{
				return mTheaterMode;
			}
		}
	}

	/// <summary>
	/// Delegate for the onTheaterMode change event.
	/// </summary>
	public delegate void OnTheaterModeEventHandler(object s, OnTheaterModeEventArgs e);

	/// <summary>
	/// Defines the OnQuit event arguments.
	/// </summary>
	public class OnQuitEventArgs : EventArgs
	{
		/// <summary>
		/// Constructs the Quit event.
		/// </summary>
		public OnQuitEventArgs() : base()
		{
		}
	}

	/// <summary>
	/// Delegate for the on Quit event.
	/// </summary>
	public delegate void OnQuitEventHandler(object s, OnQuitEventArgs e);

	/// <summary>
	/// Defines the Frame Before Navigate event arguments.
	/// </summary>
	public class FrameBeforeNavigateEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the URL.
		/// </summary>
		private string mUrl;

		/// <summary>
		/// Stores the Flags.
		/// </summary>
		private int mFlags;

		/// <summary>
		/// Stores the Frame Name.
		/// </summary>
		private string mTargetFrameName;

		/// <summary>
		/// Stores the Post Data.
		/// </summary>
		private object mPostData;

		/// <summary>
		/// Stores the cancelled request.
		/// </summary>
		private bool mCancel;

		/// <summary>
		/// Stores the Headers.
		/// </summary>
		private string mHeaders;

		/// <summary>
		/// Constructs the FrameBeforeNavigate event.
		/// </summary>
		/// <param name="Url"></param>
		/// <param name="Flags"></param>
		/// <param name="TargetFrameName"></param>
		/// <param name="PostData"></param>
		/// <param name="Headers"></param>
		/// <param name="Cancel"></param>
		public FrameBeforeNavigateEventArgs(string Url, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel) : base()
		{
			mUrl			= Url;
			mFlags			= Flags;
			mTargetFrameName= TargetFrameName;
			mPostData		= PostData;
			mHeaders		= Headers;
			// This mirrors BeforeNavigateEventArgs field for field. Cancel and PostData are copies
			// of the ref arguments, so the same write-back rule applies.
			mCancel			= Cancel;
		}
	
		/// <summary>
		/// Gets the URL.
		/// </summary>
		public string Url
		{
			get
			{
				return mUrl;
			}
		}

		/// <summary>
		/// Gets the Flags.
		/// </summary>
		public int Flags
		{
			get
			{
				return mFlags;
			}
		}

		/// <summary>
		/// Gets the Target Frame Name.
		/// </summary>
		public string TargetFrameName
		{
			get
			{
				return mTargetFrameName;
			}
		}

		/// <summary>
		/// Gets the Post Data.
		/// </summary>
		public object PostData
		{
			get
			{
				return mPostData;
			}
		}

		/// <summary>
		/// Gets the Headers.
		/// </summary>
		public string Headers
		{
			get
			{
				return mHeaders;
			}
		}

		/// <summary>
		/// Gets or Sets the Cancel.
		/// </summary>
		public bool Cancel
		{
			get
			{
				return mCancel;
			}
			set
			{
				// This changes only the stored copy. The raiser writes it back to the browser's
				// ref argument.
				mCancel = value;
			}
		}
	}

	/// <summary>
	/// Delegate for the Frame Before Navigate event.
	/// </summary>
	public delegate void FrameBeforeNavigateEventHandler(object s, FrameBeforeNavigateEventArgs e);

	/// <summary>
	/// Defines the Frame Navigate Complete event arguments.
	/// </summary>
	public class FrameNavigateCompleteEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the URL.
		/// </summary>
		private string mUrl;

		/// <summary>
		/// Constructs the FrameNavigateComplete event.
		/// </summary>
		/// <param name="URL"></param>
		public FrameNavigateCompleteEventArgs(string URL) : base()
		{
			// The URL is stored unchanged, including null.
			mUrl = URL;
		}
	
		/// <summary>
		/// Gets the URL.
		/// </summary>
		public string URL
		{
			get
			{
				return mUrl;
			}
		}
	}

	/// <summary>
	/// Delegate for the Frame Navigate Complete event.
	/// </summary>
	public delegate void FrameNavigateCompleteEventHandler(object s, FrameNavigateCompleteEventArgs e);

	/// <summary>
	/// Defines the Frame New Window event arguments.
	/// </summary>
	public class FrameNewWindowEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the URL.
		/// </summary>
		private string mUrl;

		/// <summary>
		/// Stores the Flags.
		/// </summary>
		private int mFlags;

		/// <summary>
		/// Stores the Target Frame Name.
		/// </summary>
		private string mTargetFrameName;

		/// <summary>
		/// Stores the Post Data.
		/// </summary>
		private object mPostData;

		/// <summary>
		/// Stores the cancelled request.
		/// </summary>
		private bool mCancel;

		/// <summary>
		/// Stores the Headers.
		/// </summary>
		private string mHeaders;

		/// <summary>
		/// Constructs the frame new window event.
		/// </summary>
		/// <param name="Url"></param>
		/// <param name="Flags"></param>
		/// <param name="TargetFrameName"></param>
		/// <param name="PostData"></param>
		/// <param name="Headers"></param>
		/// <param name="Cancel"></param>
		public FrameNewWindowEventArgs(string Url, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel) : base()
		{
			mUrl			= Url;
			mFlags			= Flags;
			mTargetFrameName= TargetFrameName;
			mPostData		= PostData;
			mHeaders		= Headers;
			// Cancel is copied from a ref argument here too, so the raiser must return the
			// handler's choice through that argument.
			mCancel			= Cancel;
		}
	
		/// <summary>
		/// Gets the URL.
		/// </summary>
		public string Url
		{
			get
			{
				return mUrl;
			}
		}

		/// <summary>
		/// Gets the Flags.
		/// </summary>
		public int Flags
		{
			get
			{
				return mFlags;
			}
		}

		/// <summary>
		/// Gets the Target Frame Name.
		/// </summary>
		public string TargetFrameName
		{
			get
			{
				return mTargetFrameName;
			}
		}

		/// <summary>
		/// Gets the Post Data.
		/// </summary>
		public object PostData
		{
			get
			{
				return mPostData;
			}
		}

		/// <summary>
		/// Gets the Headers.
		/// </summary>
		public string Headers
		{
			get
			{
				return mHeaders;
			}
		}

		/// <summary>
		/// Gets or Sets ther Cancel.
		/// </summary>
		public bool Cancel
		{
			get
			{
				return mCancel;
			}
			set
			{
				// This changes only mCancel until the raiser copies it back.
				mCancel = value;
			}
		}
	}
	
	/// <summary>
	/// Delegate for the Frame New Window event.
	/// </summary>
	public delegate void FrameNewWindowEventHandler(object s, FrameNewWindowEventArgs e);

	/// <summary>
	/// Defines the download complete event arguments.
	/// </summary>
	public class DownloadCompleteEventArgs : EventArgs
	{
		/// <summary>
		/// Constructs the download complete event.
		/// </summary>
		public DownloadCompleteEventArgs() : base()
		{
		}
	}

	/// <summary>
	/// Delegate for the Download Complete event.
	/// </summary>
	public delegate void DownloadCompleteEventHandler(object s, DownloadCompleteEventArgs e);

	/// <summary>
	/// Defines the download begin event arguments.
	/// </summary>
	public class DownloadBeginEventArgs : EventArgs
	{
		/// <summary>
		/// Constructs the download begin event.
		/// </summary>
		public DownloadBeginEventArgs() : base()
		{
		}
	}

	/// <summary>
	/// Delegate for the Download Begin event.
	/// </summary>
	public delegate void DownloadBeginEventHandler(object s, DownloadBeginEventArgs e);
}
