// The start command, standing in for the Android head on this machine: starts the app as it would and prints the page shown and its view model.
using System;
using System.Threading;

namespace CaltaZo.Mobile.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var host = MobileHost.Start();
            Thread.Sleep(500);
            FormsPlatform.Refresh();
            Console.WriteLine($"Page shown: {host.CurrentPage?.GetType().FullName}");
            Console.WriteLine($"View model: {host.CurrentViewModel?.GetType().FullName}");
            return host.CurrentPage == null ? 1 : 0;
        }
    }
}
