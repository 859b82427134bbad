/*
 * Exception type for panic-assist service failures, with optional message and wrapped cause.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public class PanicAssistServiceException : Exception
    {
        public PanicAssistServiceException()
        { }
        public PanicAssistServiceException(string message) : base(message)
        { }
        /// <summary>
        /// Keeps the underlying failure as InnerException for callers to inspect.
        /// </summary>
        public PanicAssistServiceException(string message, Exception innerException) : base(message, innerException)
        { }
    }
}
