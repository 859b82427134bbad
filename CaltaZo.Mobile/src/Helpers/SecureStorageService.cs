/*
 * Wraps Xamarin.Essentials SecureStorage so that read and write failures are logged through
 * Serilog instead of thrown. Reads and writes are asynchronous and virtual. RemoveValue is
 * neither, and its exceptions propagate.
 */
using System.Threading.Tasks;
using Serilog;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Helpers
{
    public class SecureStorageService
    {
        public virtual async Task<string> GetValue(string key)
        {
            try
            {
                return await SecureStorage.GetAsync(key);
            }
            catch (System.Exception e)
            {
                Log.Error(e, "Unable to retrieve {Key} from secure storage with exception message {Message}", key,
                    e.Message);
                // After a failed read callers get an empty string, so a failure looks the same as
                // a stored empty value.
                return string.Empty;
            }
        }

        public virtual async Task SetValue(string key, string value)
        {
            try
            {
                await SecureStorage.SetAsync(key, value);
            }
            catch (System.Exception e)
            {
                // A failed write is only logged; the caller's await completes normally and is not
                // told.
                Log.Error(e,
                    "Unable to set key {Key} in secure storage with exception message {Message}",
                    key, e.Message);
            }
        }

        public void RemoveValue(string key)
        {
            SecureStorage.Remove(key);
        }
    }
}
