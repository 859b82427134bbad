using System.Threading.Tasks;
using CaltaZo.Mobile.Host;

namespace CaltaZo.Mobile.Tests
{
    // A person with a phone: the steps every job after log-in begins with.
    public static class Phone
    {
        /// <summary>Starts the app on a new phone and logs in with the ID number and the SMS PIN, up to home.</summary>
        public static async Task<MobileHost> LogInAsync(string idNumber = "8503125123088", string phoneNumber = "0821234567")
        {
            var host = MobileHost.StartOnNewPhone(phoneNumber);
            await host.LogInWithIdNumberAsync(idNumber);
            return host;
        }
    }
}
