// Stand-in for Xamarin.Essentials.Browser: records each page the app asks the device's browser to open.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External
    }

    public static class Browser
    {
        /// <summary>
        /// Every page opened with the way it was asked to be shown, oldest first.
        /// </summary>
        public static List<(Uri Uri, BrowserLaunchMode LaunchMode)> Opened { get; } = new List<(Uri, BrowserLaunchMode)>();

        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri), BrowserLaunchMode.SystemPreferred);

        public static Task OpenAsync(Uri uri) => OpenAsync(uri, BrowserLaunchMode.SystemPreferred);

        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode) => OpenAsync(new Uri(uri), launchMode);

        public static Task OpenAsync(Uri uri, BrowserLaunchMode launchMode)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            lock (Opened)
            {
                Opened.Add((uri, launchMode));
            }

            return Task.CompletedTask;
        }
    }
}
