// The start command, standing in for the Android head on this machine: starts the app as it would and prints the page shown and its view model.
using System;
using System.Threading;

namespace CaltaZo.Mobile.Host
{
    public static class Program
    {
        /// <summary>
        /// With an ID number and a phone number (e.g. 8503125123088 0821234567), logs in on a new phone as a person
        /// would and prints each page on the way, up to home.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length == 2)
            {
                var phone = MobileHost.StartOnNewPhone(args[1]);
                phone.LogInWithIdNumberAsync(args[0], page => Console.WriteLine($"Page shown: {page.GetType().FullName}, view model: {page.BindingContext?.GetType().FullName}")).GetAwaiter().GetResult();
                return 0;
            }

            var host = MobileHost.Start();
            Thread.Sleep(500);
            FormsPlatform.Refresh();
            Console.WriteLine($"Page shown: {host.CurrentPage?.GetType().FullName}");
            Console.WriteLine($"View model: {host.CurrentViewModel?.GetType().FullName}");
            return host.CurrentPage == null ? 1 : 0;
        }
    }
}
