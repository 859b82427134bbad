// Stand-in for Prism (Prism.Navigation, Prism.Services.Dialogs, Prism.Common): navigation and dialog parameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Prism.Common;

namespace Prism.Common
{
    public static class ParametersExtensions
    {
        /// <summary>The value under <paramref name="key"/> as T; default(T) when the key is absent.</summary>
        public static T GetValue<T>(this IEnumerable<KeyValuePair<string, object>> parameters, string key) =>
            parameters.TryGetValue(key, out T value) ? value : default;

        /// <summary>The first value under <paramref name="key"/>, converted to T where it is not a T already.</summary>
        public static bool TryGetValue<T>(this IEnumerable<KeyValuePair<string, object>> parameters, string key, out T value)
        {
            if (parameters != null)
            {
                foreach (var pair in parameters)
                {
                    if (string.Equals(pair.Key, key, StringComparison.Ordinal))
                    {
                        value = Convert<T>(pair.Value);
                        return true;
                    }
                }
            }

            value = default;
            return false;
        }

        internal static IEnumerable<T> GetValues<T>(this IEnumerable<KeyValuePair<string, object>> parameters, string key) =>
            parameters.Where(p => string.Equals(p.Key, key, StringComparison.Ordinal)).Select(p => Convert<T>(p.Value));

        private static T Convert<T>(object value)
        {
            if (value == null)
                return default;
            if (value is T typed)
                return typed;

            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (value is string text)
            {
                if (target.IsEnum)
                    return (T)Enum.Parse(target, text, true);
                var converter = TypeDescriptor.GetConverter(target);
                if (converter.CanConvertFrom(typeof(string)))
                    return (T)converter.ConvertFromInvariantString(text);
            }
            if (target.IsEnum)
                return (T)Enum.ToObject(target, value);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                return (T)System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);

            throw new InvalidCastException($"The parameter value of type {value.GetType()} cannot be read as {typeof(T)}.");
        }
    }

    /// <summary>Key/value pairs; a key may stand more than once (a query string's repeated keys).</summary>
    public abstract class ParametersBase : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> _entries = new List<KeyValuePair<string, object>>();

        protected ParametersBase()
        {
        }

        /// <summary>Reads a query string such as <c>?a=1&amp;b=2</c>; values are unescaped strings.</summary>
        protected ParametersBase(string query)
        {
            if (string.IsNullOrWhiteSpace(query))
                return;

            foreach (var part in query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var index = part.IndexOf('=');
                var key = Uri.UnescapeDataString((index < 0 ? part : part.Substring(0, index)).Replace('+', ' '));
                var value = index < 0 ? string.Empty : Uri.UnescapeDataString(part.Substring(index + 1).Replace('+', ' '));
                Add(key, value);
            }
        }

        public object this[string key] =>
            _entries.Where(e => string.Equals(e.Key, key, StringComparison.Ordinal)).Select(e => e.Value).FirstOrDefault();

        public void Add(string key, object value) => _entries.Add(new KeyValuePair<string, object>(key, value));

        public bool ContainsKey(string key) => _entries.Any(e => string.Equals(e.Key, key, StringComparison.Ordinal));

        public T GetValue<T>(string key) => ParametersExtensions.GetValue<T>(this, key);

        public bool TryGetValue<T>(string key, out T value) => ParametersExtensions.TryGetValue(this, key, out value);

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _entries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Prism.Navigation
{
    public interface INavigationParameters : IEnumerable<KeyValuePair<string, object>>
    {
        object this[string key] { get; }
        void Add(string key, object value);
        bool ContainsKey(string key);
        T GetValue<T>(string key);
        bool TryGetValue<T>(string key, out T value);
    }

    public class NavigationParameters : ParametersBase, INavigationParameters
    {
        public NavigationParameters()
        {
        }

        internal NavigationParameters(string query) : base(query)
        {
        }

        /// <summary>How the page receiving these parameters was reached; set by the navigation service.</summary>
        internal NavigationMode? Mode { get; set; }
    }

    public enum NavigationMode
    {
        Back,
        New,
    }

    public static class NavigationParametersExtensions
    {
        /// <summary>How the page receiving these parameters was reached (also inside Initialize).</summary>
        public static NavigationMode GetNavigationMode(this INavigationParameters parameters)
        {
            if (parameters is NavigationParameters navigationParameters && navigationParameters.Mode.HasValue)
                return navigationParameters.Mode.Value;
            throw new ArgumentException("The parameters did not come from a navigation, so they carry no navigation mode.", nameof(parameters));
        }
    }
}

namespace Prism.Services.Dialogs
{
    public interface IDialogParameters : IEnumerable<KeyValuePair<string, object>>
    {
        object this[string key] { get; }
        void Add(string key, object value);
        bool ContainsKey(string key);
        T GetValue<T>(string key);
        bool TryGetValue<T>(string key, out T value);
    }

    public class DialogParameters : ParametersBase, IDialogParameters
    {
        public DialogParameters()
        {
        }
    }
}
