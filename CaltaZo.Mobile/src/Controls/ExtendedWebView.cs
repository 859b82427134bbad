using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A WebView whose platform renderer sends the signed-in session's Cookies (WebView's own
    /// CookieContainer) with every page it loads and keeps links in the same view.
    /// </summary>
    public class ExtendedWebView : WebView
    {
    }
}
