using Plugin.Connectivity;

namespace CaltaZo.Mobile.Services.Connectivity
{
    public class ConnectivityService : IConnectivityService
    {

        public bool CanConnectToInternet()
        {
            // Platforms without connectivity support are assumed to be online.
            if (!CrossConnectivity.IsSupported) return true;
            // Disposing Current releases the plugin instance after each check.
            using (var connectivity = CrossConnectivity.Current)
            {
                return connectivity.IsConnected;
            }
        }

        public void ShowConnectivityMessage()
        {
        }
    }
}
