using System;
using System.Net;

namespace CaltaZo.Mobile.Services.Api
{
    /// <summary>
    /// An API call answered with a failure status; the body is kept as the message when present.
    /// </summary>
    public class HttpException : Exception
    {
        public HttpException(HttpStatusCode statusCode, string message)
            : base(string.IsNullOrEmpty(message) ? $"The request returned with HTTP status code {(int)statusCode}" : message)
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; }
    }

    /// <summary>
    /// The API refuses this version of the app (HTTP 426 Upgrade Required).
    /// </summary>
    public class UpgradeRequiredException : HttpException
    {
        public UpgradeRequiredException(string message)
            : base(HttpStatusCode.UpgradeRequired, message)
        {
        }
    }

    /// <summary>
    /// Empty request body.
    /// </summary>
    public class NoParameters
    {
    }
}
