using Plugin.Connectivity;

namespace CaltaZo.Mobile.Services.Connectivity
{
    public class ConnectivityService : IConnectivityService
    {

        public bool CanConnectToInternet()
        {
            // Platforms without connectivity support are assumed to be online.
            if (!CrossConnectivity.IsSupported) return true;
            // Current is a shared plugin instance and stays alive between checks.
            return CrossConnectivity.Current.IsConnected;
        }

        public void ShowConnectivityMessage()
        {
        }
    }
}
