using System;

namespace CaltaZo.Mobile.Exceptions
{
    /// <summary>
    /// An embedded portal page that failed to load, with its address.
    /// </summary>
    public class EmbeddedViewNavigationException : Exception
    {
        public EmbeddedViewNavigationException(string message, string url) : base($"{message}: {url}")
        {
        }
    }
}
