using System.Net;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A WebView that sends the signed-in session's cookies with every page it loads (the platform
    /// renderer adds those that match each URL).
    /// </summary>
    public class ExtendedWebView : WebView
    {
        public CookieContainer Cookies { get; set; }
    }
}
