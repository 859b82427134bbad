using System;
using Android.Content;
using Android.Graphics.Pdf;
using Android.Webkit;
using Xamarin.CommunityToolkit.Core;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Android.App.Application;
using Platform = Xamarin.Essentials.Platform;
using WebSettings = Android.Webkit.WebSettings;
using WebView = Android.Webkit.WebView;
using WebViewClient = Android.Webkit.WebViewClient;
using Color = Android.Graphics.Color;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class ExtendedWebViewRenderer : WebViewRenderer
    {
        public ExtendedWebViewRenderer(Context? context) : base(context)
        {
        }
        
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null || Element == null)
                return;

            if (Control.Settings != null)
            {
                Control.Settings.JavaScriptEnabled = true;
                Control.Settings.SetGeolocationEnabled(true);
                Control.Settings.DomStorageEnabled = true;
                Control.Settings.SetPluginState(WebSettings.PluginState.On);
                Control.Settings.AllowFileAccess = true;
                Control.Settings.AllowFileAccessFromFileURLs = false;
                Control.Settings.AllowUniversalAccessFromFileURLs = false;
                Control.Settings.AllowContentAccess = true;
                Control.Settings.BuiltInZoomControls = true;
                Control.Settings.SetSupportZoom(true);
                Control.Settings.DefaultTextEncodingName = "UTF-8";
                Control.Settings.SetGeolocationDatabasePath(Control.Context?.FilesDir?.Path);
                
#if DEBUG
                WebView.SetWebContentsDebuggingEnabled(true);
#endif
            }
            Control.SetWebViewClient(new CustomWebViewClient(this));
            Control.SetWebChromeClient(new CustomChromeClient(Control.Context, Platform.CurrentActivity));
            Control.SetDownloadListener(new CustomDownloadListener(Control.Context));
        }
        
        public void RaiseOnNavigatingEvent(WebNavigatingEventArgs args)
        {
            ElementController?.SendNavigating(args);
        }

        public void RaiseOnNavigatedEvent(WebNavigatedEventArgs args)
        {
            ElementController?.SendNavigated(args);
        }
    }
    
    public class CustomWebViewClient : WebViewClient
    {
        private readonly ExtendedWebViewRenderer _renderer;

        public CustomWebViewClient(ExtendedWebViewRenderer renderer)
        {
            _renderer = renderer;
        }
        
        public override void OnPageStarted(WebView? view, string? url, Android.Graphics.Bitmap? favicon)
        {
            base.OnPageStarted(view, url, favicon);
            
            if(_renderer.Element.Cookies != null && _renderer.Element.Cookies.Count > 0)
            {
                var instance = CookieManager.Instance;
                instance.SetAcceptCookie(true);

                var cookies = _renderer.Element.Cookies.GetCookies(new System.Uri(url));

                for (var i = 0; i < cookies?.Count; i++)
                {
                    var cookieValue = cookies[i].Value;
                    var cookieDomain = cookies[i].Domain;
                    var cookieName = cookies[i].Name;
                    instance.SetCookie(cookieDomain, cookieName + "=" + cookieValue);
                }
                
            }

            var webNavigatingEvent =
                new WebNavigatingEventArgs(Xamarin.Forms.WebNavigationEvent.NewPage, new UrlWebViewSource {Url = url}, url);
            _renderer.RaiseOnNavigatingEvent(webNavigatingEvent);
        }

        public override void OnPageFinished(WebView? view, string? url)
        {
            base.OnPageFinished(view, url);
            
            var source = new UrlWebViewSource {Url = url};
            var webNavigatedEvent = new WebNavigatedEventArgs(Xamarin.Forms.WebNavigationEvent.NewPage, source, url,
                WebNavigationResult.Success);
            _renderer.RaiseOnNavigatedEvent(webNavigatedEvent);
        }

        public override bool ShouldOverrideUrlLoading(WebView? view, IWebResourceRequest? request)
        {
            string? url = request.Url?.ToString();

            if (url == null)
                return false;

            if (url.ToLower().StartsWith("tel:"))
            {
                var intent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse(url));
                view.Context?.StartActivity(intent);
                return true;
            }
            view.LoadUrl(url);
            
            return true;
        }
        
        [Obsolete]
        public override void OnReceivedError(WebView? view, ClientError errorCode, string? description, string? failingUrl)
        {
            base.OnReceivedError(view, errorCode, description, failingUrl);
        }

        public override void OnReceivedError(WebView? view, IWebResourceRequest? request, WebResourceError? error)
        {
            base.OnReceivedError(view, request, error);
        }

        public override void OnReceivedHttpError(WebView? view, IWebResourceRequest? request, WebResourceResponse? errorResponse)
        {
            base.OnReceivedHttpError(view, request, errorResponse);
        }

        [Obsolete]
        public override void OnTooManyRedirects(WebView? view, Android.OS.Message cancelMsg, Android.OS.Message continueMsg)
        {
            base.OnTooManyRedirects(view, cancelMsg, continueMsg);
        }
    }
}
