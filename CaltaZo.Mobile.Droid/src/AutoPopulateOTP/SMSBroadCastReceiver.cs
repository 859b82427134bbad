/*
 * Receives the SMS Retriever broadcast and passes the message text to Xamarin.Forms
 * MessagingCenter under "ReceivedOTP", with the string itself as the sender. The manifest
 * permission limits senders to holders of the Play services SMS permission.
 */
using Android.App;
using Android.Content;
using Android.Gms.Auth.Api.Phone;
using Android.OS;

namespace CaltaZo.Mobile.Droid.AutoPopulateOTP
{
    [BroadcastReceiver(Enabled = true, Exported = true, Permission = "com.google.android.gms.auth.api.phone.permission.SEND")]
    [IntentFilter(new[] { SmsRetriever.SmsRetrievedAction })]
    public class SMSBroadCastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action != SmsRetriever.SmsRetrievedAction)
            {
                return;
            }

            Bundle extras = intent?.Extras;

            if (extras == null)
            {
                return;
            }

            Android.Gms.Common.Apis.Statuses status = (Android.Gms.Common.Apis.Statuses)extras.Get(SmsRetriever.ExtraStatus);

            // Status code 0 is success; any other status is ignored, so subscribers receive
            // nothing.
            if (status?.StatusCode == 0)
            {
                var message = (string)extras.Get(SmsRetriever.ExtraSmsMessage);
                Xamarin.Forms.MessagingCenter.Send(message, "ReceivedOTP");
            }
        }
    }
}
