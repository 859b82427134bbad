/*
 * Lowercase error-message fragments; the text to match against them must be lowercased first for
 * exact matches.
 */
namespace CaltaZo.Mobile.Framework.Statics
{
    public static class RequestKeys
    {
        public  const string ROUTE_ERROR = "error: connectfailure (no route to host)";
        public const string REQUEST_ERROR = "an error occurred while sending the request";
        public const string TIMEOUT = "a task was canceled.";
    }
}
