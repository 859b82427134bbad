/*
 * Turns off multiple-window support on an Android WebView, so the WebChromeClient is not asked to
 * create new windows; other controls are ignored and detaching changes nothing back.
 */
using Android.Content;
using Android.Views;
using Android.Webkit;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Android.App.Application;
using WebView = Android.Webkit.WebView;

namespace CaltaZo.Mobile.Droid.Effects
{
    public class WebViewLinkEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            switch (Control)
            {
                case WebView webView:
                    webView.Settings?.SetSupportMultipleWindows(false);
                    break;
            }
        }

        protected override void OnDetached()
        {
        }
    }
}
