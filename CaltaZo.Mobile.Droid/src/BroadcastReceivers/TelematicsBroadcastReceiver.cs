/*
 * Receives telematics broadcasts and turns each recognized action into a notification shown or
 * dismissed through NotificationHelper. OnReceive builds a fresh helper for every broadcast and
 * stores it in a static field that EvaluateAction and EvaluateLocationAction read, so those
 * methods rely on OnReceive running first. Broadcasts are dropped when the platform is unsupported
 * or the API level is below 26. Location-service broadcasts are further split by the text of a
 * message extra.
 */
using Android.App;
using Android.Content;
using Android.OS;
using CaltaZo.Mobile.Droid.NotificationChannels;
using Serilog;
using SysaTo.Core.Telematics;

namespace CaltaZo.Mobile.Droid.BroadcastReceivers
{
	[Android.Content.BroadcastReceiver(Enabled = true, Exported = true)]
	[Android.App.IntentFilter(new string[]
	{
		"io.telematics.action.TELEMATICS_DETECTED_ACTIVITY_PERMISSION_ACTION",
		"io.telematics.action.TELEMATICS_GPS_OFF_ACTION",
		"io.telematics.action.TELEMATICS_LOCATION_SERVICE_NOTIFICATION_ACTION",
		"io.telematics.action.TELEMATICS_BATTERY_OPTIMISATION_NOTIFICATION_ACTION"
	})]
	public class TelematicsBroadcastReceiver : BroadcastReceiver
	{
		private static NotificationHelper _notificationHelper;
		public TelematicsBroadcastReceiver()
        {
        }
        // Constructor the Android runtime uses when wrapping an existing Java-side instance.
        public TelematicsBroadcastReceiver (System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer): base (javaReference, transfer)
		{
		}

		public override void OnReceive(Context context, Intent intent)
		{
			// Assigned before the guards so the static methods always find a helper; each
			// broadcast replaces the previous instance.
			_notificationHelper = new NotificationHelper(context);

			if (!Telematics.Instance.IsPlatformSupported || (int)Build.VERSION.SdkInt < 26)
				return;

			string action = intent.Action;

			if (string.IsNullOrEmpty(action))
				return;

			EvaluateAction(context, intent, action);
		}

		static void EvaluateAction(Context context, Intent intent, string action)
		{
			if (action == "io.telematics.action.TELEMATICS_BATTERY_OPTIMISATION_NOTIFICATION_ACTION")
			{
				_notificationHelper.DisplayBatteryOptimisationNotification(context);
				return;
			}
			else if (action == "io.telematics.action.TELEMATICS_LOCATION_SERVICE_NOTIFICATION_ACTION")
			{
				// Stays empty when the extra is absent, which falls to the logged default case
				// below.
				string message = "";
				if (intent != null && intent.HasExtra("io.telematics.action.TELEMATICS_EVENT_MESSAGE_EXTRA"))
					message = intent.GetStringExtra("io.telematics.action.TELEMATICS_EVENT_MESSAGE_EXTRA");

				EvaluateLocationAction(message, context);
				return;
			}
			else if (action == "io.telematics.action.TELEMATICS_DETECTED_ACTIVITY_PERMISSION_ACTION")
			{
				_notificationHelper.DisplayDetectedActivityNotification(context);
				return;
			}
			else if (action == "io.telematics.action.TELEMATICS_GPS_OFF_ACTION")
				_notificationHelper.DisplayGpsOffNotification(context);

		}

		// Matches the exact message text; anything else, including an empty string, is only logged
		// as a warning.
		static void EvaluateLocationAction(string message, Context context)
		{
			switch (message)
			{
				case "Location services switched off":
					_notificationHelper.DisplayLocationServiceOffNotification(context);
					break;
				case "Location services switched on":
					// Removes the notification with id 4 instead of showing a new one.
					_notificationHelper.DismissNotification(4);
					break;
				case "Permission to Location Services has been denied for this application":
					_notificationHelper.DisplayLocationServicePermissionNotification(context);
					break;
				default:
					Log.Warning("TelematicsReceiver: Unknown Telematics Location Message {Message}", message);
					break;
			}
		}
	}
}
