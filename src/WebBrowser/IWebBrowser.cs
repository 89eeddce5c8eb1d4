using System;
using System.Runtime.InteropServices;

namespace Honeywell.ValveTool.WebBrowser
{
   /// <summary>
	/// Interface for the Internet Explorer Web Browser.
	/// </summary>
	[Guid("EAB22AC1-30C1-11CF-A7EB-0000C05BAE0B")]
	public interface IWebBrowser
	{
		/// <summary>
		/// Navigates back a page.
		/// </summary>
		void GoBack();


		/// <summary>
		/// Navigates forward a page.
		/// </summary>
		void GoForward();


		/// <summary>
		/// Navigates Home.
		/// </summary>
		void GoHome();


		/// <summary>
		/// Navigates to the Search page.
		/// </summary>
		void GoSearch();


		/// <summary>
		/// Navigates to the specified URL.
		/// </summary>
		/// <param name="Url"></param>
		/// <param name="Flags"></param>
		/// <param name="targetFrame"></param>
		/// <param name="postData"></param>
		/// <param name="headers"></param>
		void Navigate(string Url, ref object Flags, ref object targetFrame, ref object postData, ref object headers);


		/// <summary>
		/// Refreshes the current page.
		/// </summary>
		void Refresh();


		/// <summary>
		/// Reloads the page with the suggested flags.
		/// </summary>
		/// <param name="Level"></param>
		void Refresh2(ref object Level);


		/// <summary>
		/// Stops anything that the browser is currently doing.
		/// </summary>
		void Stop();


		/// <summary>
		/// Returns the application's IDispatch.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetApplication();


		/// <summary>
		/// Returns the parent object's IDispatch.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetParent();


		/// <summary>
		/// Returns the container object's IDispatch.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object GetContainer();
	}
}
