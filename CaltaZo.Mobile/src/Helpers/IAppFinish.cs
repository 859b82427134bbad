/*
 * Contract for a platform service that closes the app.
 */
namespace CaltaZo.Mobile.Helpers
{
    public interface IAppFinish
    {
        void CloseApp();
    }
}
