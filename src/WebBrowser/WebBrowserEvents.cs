using System;
using System.ComponentModel;
using Honeywell.ValveTool;

namespace Honeywell.ValveTool.WebBrowser
{
    /// <summary>
    /// Event data carrying the URL of a finished navigation, exposed read-only through Url.
    /// </summary>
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
}
