// Stand-in for Xamarin.Essentials.Preferences: values kept in a JSON file under local application data.
using System;
using System.Globalization;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        /// <summary>
        /// The file the values live in; a host or test may point it elsewhere (or delete it to start clean).
        /// </summary>
        public static string FilePath { get; set; } = KeyValueFile.DefaultPath("preferences.json");

        public static string Get(string key, string defaultValue) =>
            KeyValueFile.Get(FilePath, key) ?? defaultValue;

        public static bool Get(string key, bool defaultValue) =>
            bool.TryParse(KeyValueFile.Get(FilePath, key), out var value) ? value : defaultValue;

        public static void Set(string key, string value) =>
            KeyValueFile.Set(FilePath, key, value);

        public static void Set(string key, bool value) =>
            KeyValueFile.Set(FilePath, key, value.ToString(CultureInfo.InvariantCulture));
    }
}
