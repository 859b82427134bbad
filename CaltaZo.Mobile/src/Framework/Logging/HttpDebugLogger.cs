using HttpTracer.Logger;

namespace CaltaZo.Mobile.Framework.Logging
{
    /// <summary>
    /// HttpTracer logger that drops every message.
    /// </summary>
    public class HttpDebugLogger : ILogger
    {
        public void Log(string message)
        {
            //empty as we use this app center logging always
        }
    }
}
