/*
 * WebView client that runs a fixed JavaScript string in each page as soon as it finishes loading,
 * after the base Forms handling.
 */
using Android.Webkit;
using Xamarin.Forms.Platform.Android;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class JavascriptWebViewClient : FormsWebViewClient
    {
        private string _javascript;

        public JavascriptWebViewClient(HybridWebViewRenderer renderer, string javascript) : base(renderer)
        {
            _javascript = javascript;
        }

        public override void OnPageFinished(Android.Webkit.WebView view, string url)
        {
            base.OnPageFinished(view, url);
            // This runs again on every finished load, reloads included, and the script's result is
            // thrown away.
            view.EvaluateJavascript(_javascript, null);
           
        }
    }
}
