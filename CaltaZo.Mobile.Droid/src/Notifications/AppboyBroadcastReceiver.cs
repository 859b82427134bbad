/*
 * Captures deep links from Appboy push intents (received, opened or deleted) while the app is not
 * in the foreground, and stores them in Xamarin.Essentials Preferences for later use. A "uri"
 * extra is stored only if its part before '?' starts with the configured deep-link protocol. The
 * stored values are its last path segment as the feature, its query as the parameters, the time
 * received and the source "pushnotification".
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using System;
using System.Globalization;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Droid.Notifications
{
    [BroadcastReceiver(Enabled = true, Exported = false)]
    [IntentFilter(new string[] {
    "${applicationId}.intent.APPBOY_PUSH_RECEIVED",
    "${applicationId}.intent.APPBOY_NOTIFICATION_OPENED",
    "${applicationId}.intent.APPBOY_PUSH_DELETED"
    })]
    public class AppboyBroadcastReceiver : BroadcastReceiver
    {
        public AppboyBroadcastReceiver() { }

        // Constructor the Xamarin.Android runtime uses when it wraps an existing Java instance of
        // this receiver.
        public AppboyBroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer) { }

        public override void OnReceive(Context context, Intent intent)
        {
            var proc = new ActivityManager.RunningAppProcessInfo();
            // Fills proc with this process's state; when its Importance is Foreground, nothing is
            // stored.
            ActivityManager.GetMyMemoryState(proc);

            if (proc.Importance != Importance.Foreground
                    && intent.Extras != null)
            {
                if (intent.Extras.ContainsKey("uri"))
                {
                    if (!string.IsNullOrEmpty(intent.Extras.GetString("uri")))
                    {
                        string[] deeplinkAndParameters = intent.Extras.GetString("uri").Split('?');

                        if (!string.IsNullOrEmpty(deeplinkAndParameters[0]))
                        {
                            string portalComponentsPageDeeplinkUri =
                                        AppSettings.PushNotificationDeepLinkUriProtocol;
                            if (deeplinkAndParameters[0].StartsWith(portalComponentsPageDeeplinkUri))
                            {
                                // The feature is the text after the last '/', so the protocol
                                // followed by "home/offers" gives "offers"; with no '/',
                                // LastIndexOf returns -1 and the whole string is kept.
                                Preferences.Set(AppSettings.PushNotificationDeepLinkFeatureKey,
                                                    deeplinkAndParameters[0]
                                                    .Substring(deeplinkAndParameters[0].LastIndexOf("/", StringComparison.Ordinal) + 1));
                                if (deeplinkAndParameters.Length > 1)
                                {
                                    // Only the text between the first and second '?' is kept, so
                                    // "a?b?c" stores "b"; with no '?', any earlier parameters
                                    // value stays in Preferences.
                                    Preferences.Set(AppSettings.PushNotificationDeepLinkParametersKey,
                                                    deeplinkAndParameters[1]);
                                }

                                Preferences.Set(AppSettings.DeeplinkTimeReceivedKey,
                                    DateTime.Now.ToString(CultureInfo.CurrentUICulture));

                                Preferences.Set(AppSettings.PushNotificationDeepLinkSourceKey,
                                    "pushnotification");
                            }
                        }
                    }
                }
            }
        }
    }
}
