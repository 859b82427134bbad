using CaltaZo.Mobile.Framework.Services.Web;
using Polly;
using System;
using System.Net.Http;

namespace CaltaZo.Mobile.Framework.Services.Web
{
    /// <summary>
    /// Extension methods to make working with the <see cref="HttpRequestMessage"/> easier.
    /// </summary>
    public static class HttpRequestMessageExtensions
    {
        /// <summary>
        /// Key under which the Polly Context is stored in request.Properties.
        /// </summary>
        internal static readonly string PolicyExecutionContextKey = "PolicyExecutionContext";

        /// <summary>
        /// Gets the Polly policy execution context passed to Polly through the Polly policy wrap DelegatingHandler (<see cref="PolicyHttpMessageHandler"/>).
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The current <see cref="Context"/> passed to Polly, or null if none is present.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="request"/> is <see langword="null"/>.</exception>
        public static Context GetPolicyExecutionContext(this HttpRequestMessage request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // A missing key or a value of another type both give null.
            request.Properties.TryGetValue(PolicyExecutionContextKey, out var value);

            return value as Context;
        }

        /// <summary>
        /// Sets the Polly policy execution context passed to Polly through the Polly policy wrap DelegatingHandler (<see cref="PolicyHttpMessageHandler"/>).
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="context">The context.</param>
        /// <exception cref="ArgumentNullException"><paramref name="request"/> is <see langword="null"/>.</exception>
        public static void SetPolicyExecutionContext(this HttpRequestMessage request, Context context)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            request.Properties[PolicyExecutionContextKey] = context;
        }
    }
}
