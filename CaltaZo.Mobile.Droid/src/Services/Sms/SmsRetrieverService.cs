/*
 * Starts Play services' SMS Retriever so a matching incoming SMS arrives as the broadcast that
 * SMSBroadCastReceiver handles.
 */
using Android.App;
using Android.Gms.Auth.Api.Phone;
using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Droid.Services.Sms
{
    public class SmsRetrieverService : ISmsRetrieverService
    {
        public void StartSMSRetrieverReceiver()
        {
            var client = SmsRetriever.GetClient(Application.Context);
            client.StartSmsRetriever();
        }
    }
}
