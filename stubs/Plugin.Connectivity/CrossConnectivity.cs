// Stand-in for Plugin.Connectivity: the device is online.
using System;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity : IDisposable
    {
        bool IsConnected { get; }
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static bool IsSupported => true;

        /// <summary>
        /// A new instance each time, as the one a caller disposed is gone.
        /// </summary>
        public static IConnectivity Current => new ConnectivityImplementation();

        private sealed class ConnectivityImplementation : IConnectivity
        {
            public bool IsConnected => true;

            public void Dispose()
            {
            }
        }
    }
}
