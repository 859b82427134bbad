using Ardalis.GuardClauses;
using Polly;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Framework.Services.Web
{
    /// <summary>
    /// Runs each request through a Polly policy, either a fixed one or one chosen per request.
    /// Exactly one of the two is set, depending on the constructor.
    /// </summary>
    public class PolicyHttpMessageHandler : DelegatingHandler
    {
        private readonly IAsyncPolicy<HttpResponseMessage> _policy;
        private readonly Func<HttpRequestMessage, IAsyncPolicy<HttpResponseMessage>> _policySelector;

        /// <summary>
        /// Creates an instance of <see cref="PolicyHttpMessageHandler"/> given an <see cref="IAsyncPolicy"/> instance.
        /// </summary>
        /// <param name="policy">asynchronous policy for message handler execution.</param>
        /// <exception cref="ArgumentNullException"><paramref name="policy"/> is <code>null</code>.</exception>
        public PolicyHttpMessageHandler(IAsyncPolicy<HttpResponseMessage> policy)
        {
            if (policy == null)
            {
                throw new ArgumentNullException(nameof(policy));
            }

            _policy = policy;
        }

        /// <summary>
        /// Creates an instance of <see cref="PolicyHttpMessageHandler"/> given a policy selector.
        /// </summary>
        /// <param name="policySelector">Policy selector that will be evaluated per http request on <see cref="SendAsync(HttpRequestMessage, CancellationToken)"/> operation.</param>
        /// <exception cref="ArgumentNullException"><paramref name="policySelector"/> is <code>null</code>.</exception>
        public PolicyHttpMessageHandler(Func<HttpRequestMessage, IAsyncPolicy<HttpResponseMessage>> policySelector)
        {
            if (policySelector == null)
            {
                throw new ArgumentNullException(nameof(policySelector));
            }

            _policySelector = policySelector;
        }

        /// <inheritdoc />
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Guard.Against.Null(request, nameof(request));

            // A context created here is removed after the call. A context supplied by the caller
            // is left on the request for the caller to use.
            var cleanUpContext = false;

            var context = request.GetPolicyExecutionContext();
            if (context == null)
            {
                context = new Context();
                request.SetPolicyExecutionContext(context);
                cleanUpContext = true;
            }

            HttpResponseMessage result;

            try
            {
                // The policy may invoke SendCoreAsync several times, for example on retries, with
                // the same request and context.
                result = await (this._policy ?? this.SelectPolicy(request)).ExecuteAsync(
                    (c, ct) => SendCoreAsync(request, c, ct), context, cancellationToken).ConfigureAwait(false);
            }
            finally
            {
                if (cleanUpContext)
                {
                    // Runs even when the policy throws, so no context created here is left on the
                    // request.
                    request.SetPolicyExecutionContext(null);
                }
            }

            return result;
        }

        /// <summary>
        /// Allows to override the behavior of base class <see cref="DelegatingHandler" />.
        /// </summary>
        /// <param name="request">The http request message to send.</param>
        /// <param name="context">The Polly execution context <see cref="Context"/> relevant for this request message operation.</param>
        /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"><paramref name="request"/> is <code>null</code>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="context"/> is <code>null</code>.</exception>
        protected virtual Task<HttpResponseMessage> SendCoreAsync(HttpRequestMessage request, Context context, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            // Calls the inner handler directly, without running the policy again.
            return base.SendAsync(request, cancellationToken);
        }

        /// <summary>
        /// Selects the policy based on the incoming request acording to previously registered <see cref="_policySelector"/>.
        /// </summary>
        /// <param name="request">The http request with relevant shape to evaluate the http policy.</param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException">Policy is null.</exception>
        private IAsyncPolicy<HttpResponseMessage> SelectPolicy(HttpRequestMessage request)
        {
            var selectedPolicy = this._policySelector(request);

            // A selector must return a policy for every request; null fails the send instead of
            // skipping the policy.
            if (selectedPolicy == null)
            {
                throw new InvalidOperationException("The policy is null.");
            }

            return selectedPolicy;
        }
    }
}
