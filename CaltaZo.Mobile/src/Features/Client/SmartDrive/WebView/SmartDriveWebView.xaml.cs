/*
 * Hosts a web page for the SmartDrive feature, logs a screen view whenever the page appears, and
 * keeps navigation on the view model's URL host and its subdomains while every other link goes to
 * the device's launcher.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.WebView
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SmartDriveWebView : ContentPage
    {
        private IAnalyticsService _analyticsService;

        public SmartDriveWebView(IAnalyticsService analyticsService)
        {
            InitializeComponent();
            _analyticsService = analyticsService;
        }

        protected override void OnAppearing()
        {
            // The screen name is the page Title followed by " Screen".
            _analyticsService.TrackScreen($"{Title} Screen", GetType());
        }

        /// <summary>
        /// Navigation requests outside the page's own domain are opened externally
        /// </summary>
        private async void WebView_OnNavigating(object sender, WebNavigatingEventArgs e)
        {
            // Without a SmartDriveWebViewModel as binding context no host is known, so navigation
            // proceeds unfiltered.
            if (!(BindingContext is SmartDriveWebViewModel model))
            {
                return;
            }

            var baseHost = new Uri(model.URL);

            // A relative or unparsable target fails here and is cancelled below.
            if (Uri.TryCreate(e.Url, UriKind.Absolute, out var target)
                && IsSameSite(target.Host, baseHost.Host))
            {
                return;
            }

            // Cancel is set before the first await because the web view reads it once the handler
            // yields.
            e.Cancel = true;
            try
            {
                await Launcher.OpenAsync(new Uri(e.Url));
            }
            catch (Exception)
            {
                // Links the device cannot open are ignored.
            }
        }

        private static bool IsSameSite(string host, string baseHost)
        {
            if (string.IsNullOrEmpty(host) || string.IsNullOrEmpty(baseHost))
            {
                return false;
            }

            // The dot prefix makes "m.example.com" match base "example.com" but not
            // "badexample.com".
            return string.Equals(host, baseHost, StringComparison.OrdinalIgnoreCase)
                   || host.EndsWith("." + baseHost, StringComparison.OrdinalIgnoreCase);
        }
    }
}
