/*
 * Holds a username and a set of string properties, and turns them into one query-string-like text
 * and back. Serialize writes the reserved "__username__" entry first, then every property as an
 * escaped key=value pair joined by "&". Deserialize splits that text and routes the reserved key
 * back into Username.
 */
using System.Text;
using System;
using System.Collections.Generic;


namespace CaltaZo.Mobile.Services.AccountStore
{
    public class Account
    {
        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; private set; }

        public Account() : this("", null)
        {
        }

        public Account(string username) : this(username, null)
        {
        }

        /// <summary>
        /// The properties are copied into a new dictionary, so later edits to the caller's
        /// dictionary do not reach this account; null gives an empty one.
        /// </summary>
        public Account(string username, IDictionary<string, string> properties)
        {
            Username = username;
            Properties = properties == null ? new Dictionary<string, string>() : new Dictionary<string, string>(properties);
        }

        /// <summary>
        /// Escaping turns "&amp;" and "=" inside names and values into %26 and %3D, so the splits
        /// in Deserialize stay unambiguous; e.g. user "a b" with {"k":"x&amp;y"} gives
        /// "__username__=a%20b&amp;k=x%26y".
        /// </summary>
        public string Serialize()
        {
            var builder = new StringBuilder();

            builder.Append("__username__=");
            builder.Append(Uri.EscapeDataString(Username));

            foreach (var property in Properties)
            {
                builder.Append("&");
                builder.Append(Uri.EscapeDataString(property.Key));
                builder.Append("=");
                builder.Append(Uri.EscapeDataString(property.Value));
            }

            return builder.ToString();
        }

        public static Account Deserialize(string serializedString)
        {
            var result = new Account();

            var entries = serializedString.Split('&');
            foreach (var entry in entries)
            {
                // An entry with no "=" gets an empty value, and a repeated key keeps the last
                // value read.
                var parts = entry.Split('=');
                var key = Uri.UnescapeDataString(parts[0]);
                var value = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : "";

                if (key == "__username__")
                    result.Username = value;
                else
                    result.Properties[key] = value;
            }

            return result;
        }

        public override string ToString()
        {
            return Serialize();
        }
    }
}
