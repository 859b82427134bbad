/*
 * Reports this app's package name and version name. It also opens another app, or that app's store
 * page when it cannot be launched, through the application context.
 */
using Android.Content;
using CaltaZo.Mobile.Services.Api.VersionControl;
using System;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Droid.Services.VersionControl
{
    public class PackageInformationDroid : IPackageInformation
    {
        private readonly Context _context;

        public PackageInformationDroid()
        {
            _context = Android.App.Application.Context;
        }

        public string PackageName => _context.PackageName;

#pragma warning disable CA1416 // Validate platform compatibility
        /// <summary>
        /// Reads the version name again on each access; flags 0 asks for no extra package details.
        /// </summary>
        public string PackageVersion =>
                _context.PackageManager.GetPackageInfo(_context.PackageName, 0).VersionName;

#pragma warning restore CA1416 // Validate platform compatibility

        public Task<bool> LaunchApp(string appStoreUrl, string appUrl)
        {
            var result = false;
            try
            {

                // appUrl is treated as a package name: an installed, launchable package is
                // started, otherwise appStoreUrl is opened with ActionView.
                var launchIntent = Android.App.Application.Context.PackageManager.GetLaunchIntentForPackage(appUrl);
                if (launchIntent != null)
                {
                    launchIntent.AddFlags(ActivityFlags.NewTask);
                    _context.StartActivity(launchIntent);
                }
                else
                {
                    launchIntent = new Intent(Intent.ActionView);
                    launchIntent.AddFlags(ActivityFlags.NewTask);
                    launchIntent.SetData(Android.Net.Uri.Parse(appStoreUrl));
                    _context.StartActivity(launchIntent);
                }
                // The task is already complete: true once an activity started, false only when no
                // activity could handle the intent; other exceptions propagate.
                result = true;
            }
            catch (ActivityNotFoundException)
            {
                result = false;
            }

            return Task.FromResult(result);
        }
    }
}
