// Stand-in for Xamarin.Essentials.Launcher: records each URI the app asks the device to open.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        /// <summary>
        /// Every URI opened, oldest first.
        /// </summary>
        public static List<Uri> Opened { get; } = new List<Uri>();

        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri));

        public static Task OpenAsync(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            lock (Opened)
            {
                Opened.Add(uri);
            }

            return Task.CompletedTask;
        }
    }
}
