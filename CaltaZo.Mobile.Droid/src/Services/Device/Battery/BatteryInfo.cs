/*
 * Checks whether Android battery optimization applies to this app and opens the system screen
 * where the user can exempt it.
 */
using Android.Content;
using Android.OS;
using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Droid.Services.Device.Battery
{
    public class BatteryInfo : IBatteryInfo
    {
        public bool CheckIsEnableBatteryOptimizations()
        {
            var powerManager = (PowerManager) Android.App.Application.Context.GetSystemService(Context.PowerService);
            // True only on API levels above 23 (not 23 itself), when a PowerManager exists and the
            // app is not on the ignore list; older devices report false.
            var isDisabled = Build.VERSION.SdkInt > BuildVersionCodes.M //API 23 
                             && powerManager != null
                             && !powerManager.IsIgnoringBatteryOptimizations(Android.App.Application.Context.PackageName);
            return isDisabled;
        }

        public void StartSetting()
        {
            Intent intent = new Intent(Intent.ActionView);
            // NewTask is needed because the application context is not an activity.
            intent.SetFlags(ActivityFlags.NewTask);
            intent.SetAction("android.settings.IGNORE_BATTERY_OPTIMIZATION_SETTINGS");
            Android.App.Application.Context.StartActivity(intent);
        }
    }
}
