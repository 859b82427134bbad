// Stand-in for Xamarin.Essentials.SecureStorage: values kept in a JSON file under local application data.
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        /// <summary>
        /// The file the values live in; a host or test may point it elsewhere (or delete it to start clean).
        /// </summary>
        public static string FilePath { get; set; } = KeyValueFile.DefaultPath("securestorage.json");

        /// <summary>
        /// Null when nothing is stored under the key.
        /// </summary>
        public static Task<string> GetAsync(string key) =>
            Task.FromResult(KeyValueFile.Get(FilePath, key));

        public static Task SetAsync(string key, string value)
        {
            KeyValueFile.Set(FilePath, key, value);
            return Task.CompletedTask;
        }

        public static bool Remove(string key) =>
            KeyValueFile.Set(FilePath, key, null);
    }
}
