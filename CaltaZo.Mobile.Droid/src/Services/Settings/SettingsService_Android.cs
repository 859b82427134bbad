/*
 * Opens system settings screens through the application context captured at construction. That
 * context is not an activity, so each intent carries NewTask, without which StartActivity throws.
 */
using Android.Content;
using Android.Net;
using CaltaZo.Mobile.Services.Settings;

namespace CaltaZo.Mobile.Droid.Services.Settings
{
    public class SettingsService_Android : ISettingsService
    {
        private readonly Context _context;

        public SettingsService_Android()
        {
            _context = Android.App.Application.Context;
        }

        public void OpenLocationSettings()
        {
            var intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
            intent.SetFlags(ActivityFlags.NewTask);
            _context.StartActivity(intent);

        }

        public void OpenAppSettings()
        {
            // The "package:" URI selects this app's own details page, where its permissions can be
            // changed.
            Intent intent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings,
                Android.Net.Uri.Parse("package:" + _context.PackageName));
            intent.AddCategory(Intent.CategoryDefault);
            intent.SetFlags(ActivityFlags.NewTask);
            _context.StartActivity(intent);
        }
    }
}
