/*
 * Declares two IDispatch-based event interfaces that a sink implements to receive web browser
 * notifications. Because InterfaceIsIDispatch is set, the browser calls each method by its DispId
 * and not by its name or position, so each DispId and parameter's marshaling must match what the
 * event source sends. Parameters marked In and Out, such as Cancel, are passed by reference so
 * that a handler can write a value the caller reads back, for example to stop a navigation.
 */
using System;
using System.Runtime.InteropServices;

namespace Honeywell.ValveTool.WebBrowser
{
  /// <summary>
  /// Event interface of the web browser.
  /// </summary>
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), GuidAttribute("EAB22AC2-30C1-11CF-A7EB-0000C05BAE0B")]
  public interface DWebBrowserEvents
  {
    /// <summary>
    /// postData arrives as a VARIANT (UnmanagedType.Struct) by reference, and cancel is In/Out, so
    /// setting it to true in the handler returns that value to the caller.
    /// </summary>
    [DispId(100)]          
    void RaiseBeforeNavigate( 
      [In, MarshalAs(UnmanagedType.BStr)]     string      url,
      [In, MarshalAs(UnmanagedType.I4)]      int         flags,
      [In, MarshalAs(UnmanagedType.BStr)]    string      targetFrameName,
      [In, MarshalAs(UnmanagedType.Struct)]  ref object  postData,
      [In, MarshalAs(UnmanagedType.BStr)]    string      headers,
      [In, Out, MarshalAs(UnmanagedType.Bool)]   ref bool cancel 
      );
    
    [DispId(101)]
    void RaiseNavigateComplete( 
      [In, MarshalAs(UnmanagedType.BStr)]  string      url
      );
    
    /// <summary>
    /// Has the same parameter layout as RaiseBeforeNavigate, under its own DispId, so a sink tells
    /// the two apart only by which method is invoked.
    /// </summary>
    [DispId(200)]
    void RaiseFrameBeforeNavigate( 
      [In, MarshalAs(UnmanagedType.BStr)]    string      url ,
      [In, MarshalAs(UnmanagedType.I4)]     int         flags,
      [In, MarshalAs(UnmanagedType.BStr)]   string      targetFrameName,
      [In, MarshalAs(UnmanagedType.Struct)] ref object  postData,
      [In, MarshalAs(UnmanagedType.BStr)]   string      headers, 
      [In, Out, MarshalAs(UnmanagedType.Bool)]   ref bool cancel 
      );
    
    [DispId(201)]
    void RaiseFrameNavigateComplete( 
      [In, MarshalAs(UnmanagedType.BStr)]    string      url
      );

    [DispId(204)]
    void RaiseFrameNewWindow( 
      [In, MarshalAs(UnmanagedType.BStr)]     string      url,
      [In, MarshalAs(UnmanagedType.I4)]      int         flags,    
      [In, MarshalAs(UnmanagedType.BStr)]    string      targetFrameName,
      [In, MarshalAs(UnmanagedType.Struct)]  ref object  postData, 
      [In, MarshalAs(UnmanagedType.BStr)]    string      headers,
      [In, Out, MarshalAs(UnmanagedType.Bool)]   ref bool cancel 
      );
  }
  
  
  /// <summary>
  /// Second source interface with its own GUID. A sink must be connected to it separately from
  /// DWebBrowserEvents to receive these calls.
  /// </summary>
  [ InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
  Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D") ]
  public interface DWebBrowserEvents2
  {
    [DispId(102)]          
    void RaiseStatusTextChange(
      [In, MarshalAs(UnmanagedType.BStr)]    string       Text  
      );

    /// <summary>
    /// A listener that shows a percentage divides Progress by ProgressMax, for example 50 of 200
    /// gives 25 percent, so a ProgressMax of zero must be checked before dividing.
    /// </summary>
    [DispId(108)]
    void RaiseProgressChange( 
      [In, MarshalAs(UnmanagedType.I4)]    int         Progress,
      [In, MarshalAs(UnmanagedType.I4)]    int         ProgressMax 
      );

    [DispId(105)]
    void RaiseCommandStateChange( 
      [In, MarshalAs(UnmanagedType.I4)]   int     Command,
      [In, MarshalAs(UnmanagedType.Bool)] bool    Enable
      );

    [DispId(106)]
    void RaiseDownloadBegin();

    [DispId(104)]
    void RaiseDownloadComplete();

    [DispId(113)]
    void RaiseTitleChange(
      [In, MarshalAs(UnmanagedType.BStr)] string    Text        
      );

    [DispId(112)]          
    void RaisePropertyChange( 
      [In, MarshalAs(UnmanagedType.BStr)]    string    Property  
      );

    /// <summary>
    /// pDisp is the IDispatch of the browser or frame object that is navigating, so a handler can
    /// compare it with a known object to tell frames apart.
    /// </summary>
    [DispId(250)]
    void RaiseBeforeNavigate2(
        [In, MarshalAs(UnmanagedType.IDispatch)]  object  pDisp,
        [In, MarshalAs(UnmanagedType.BStr)]   string      URL,
        [In, MarshalAs(UnmanagedType.I4)]    int         Flags,
        [In, MarshalAs(UnmanagedType.BStr)]   string      TargetFrameName, 
        [In, MarshalAs(UnmanagedType.Struct)] ref object  PostData,
        [In, MarshalAs(UnmanagedType.BStr)]   string      Headers,
        [In, Out, MarshalAs(UnmanagedType.Bool)]   ref bool Cancel
        );
    
    /// <summary>
    /// Both parameters are In/Out, so a handler may set Cancel or assign a different IDispatch to
    /// pDisp, and the caller reads both back.
    /// </summary>
    [DispId(251)]
    void RaiseNewWindow2(
        [In, Out, MarshalAs(UnmanagedType.IDispatch)]    ref object  pDisp,
        [In, Out, MarshalAs(UnmanagedType.Bool)]     ref bool    Cancel
        );

    /// <summary>
    /// URL is marshaled as a VARIANT object, not a BSTR, so receivers must convert it, for example
    /// with ToString, before using it as text.
    /// </summary>
    [DispId(252)]
    void RaiseNavigateComplete2(
        [In, MarshalAs(UnmanagedType.IDispatch)]  object    pDisp,
        [In, MarshalAs(UnmanagedType.Struct)] object      URL
        );

    [DispId(259)]
    void RaiseDocumentComplete( 
        [In, MarshalAs(UnmanagedType.IDispatch)]  object    pDisp,
        [In, MarshalAs(UnmanagedType.Struct)]  object      URL
        );

    [DispId(253)]
    void RaiseOnQuit(); 

    /// <summary>
    /// This and the following methods each report a single boolean UI state and return nothing to
    /// the caller.
    /// </summary>
    [DispId(254)]
    void RaiseOnVisible( 
        [In, MarshalAs(UnmanagedType.Bool)]    bool    Visible
        );

    [DispId(255)]
    void RaiseOnToolBar( 
        [In, MarshalAs(UnmanagedType.Bool)]    bool    ToolBar
        );

    [DispId(256)]
    void RaiseOnMenuBar(
        [In, MarshalAs(UnmanagedType.Bool)]    bool    MenuBar
        );

    [DispId(257)]
    void RaiseOnStatusBar(
        [In, MarshalAs(UnmanagedType.Bool)]    bool    StatusBar
        );

    [DispId(258)]
    void RaiseOnFullScreen(
        [In, MarshalAs(UnmanagedType.Bool)]    bool    FullScreen
        );

    [DispId(260)]
    void RaiseOnTheaterMode(
        [In, MarshalAs(UnmanagedType.Bool)]    bool    TheaterMode
        );
  }

}
