/*
 * Contract to start a receiver that retrieves incoming SMS messages.
 */
namespace CaltaZo.Mobile.Helpers
{
    public interface ISmsRetrieverService
    {

        void StartSMSRetrieverReceiver();
    }
}
