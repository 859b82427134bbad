/*
 * Checks internet reachability and shows the user a message about connectivity.
 */
namespace CaltaZo.Mobile.Services.Connectivity
{
    public interface IConnectivityService
    {
        bool CanConnectToInternet();
        void ShowConnectivityMessage();

    }
}
