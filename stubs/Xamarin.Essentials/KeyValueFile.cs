// Stand-in for Xamarin.Essentials: the file behind Preferences and SecureStorage (a JSON object of
// string values) that the phone's shared preferences and keystore play on a device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Xamarin.Essentials
{
    internal static class KeyValueFile
    {
        private static readonly object s_lock = new object();

        public static string DefaultPath(string fileName) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CaltaZo.Mobile", fileName);

        public static string Get(string path, string key)
        {
            lock (s_lock)
            {
                return Read(path).TryGetValue(key, out var value) ? value : null;
            }
        }

        /// <summary>
        /// A null value removes the key. Returns whether the key was there before.
        /// </summary>
        public static bool Set(string path, string key, string value)
        {
            lock (s_lock)
            {
                var values = Read(path);
                var existed = values.ContainsKey(key);
                if (value == null)
                {
                    values.Remove(key);
                }
                else
                {
                    values[key] = value;
                }

                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                File.WriteAllText(path, JsonSerializer.Serialize(values));
                return existed;
            }
        }

        private static Dictionary<string, string> Read(string path)
        {
            if (!File.Exists(path))
            {
                return new Dictionary<string, string>();
            }

            return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>();
        }
    }
}
