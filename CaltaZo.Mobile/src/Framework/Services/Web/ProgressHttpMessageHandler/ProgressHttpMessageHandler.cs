/*
 * Pipeline stage that wraps outgoing request bodies in ProgressContent so uploads report to the
 * supplied progress sink.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Framework.Services.Web.ProgressHttpMessageHandler
{
    public class ProgressHttpMessageHandler : DelegatingHandler
    {
        private readonly IProgress<HttpRequestProgressEventArgs> _progress;

        public ProgressHttpMessageHandler(IProgress<HttpRequestProgressEventArgs> progress)
        {
            _progress = progress;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Requests without a body, and all requests when the handler was built with null
            // progress, pass through untouched.
            if (_progress == null || request.Content == null)
            {
                return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            }

            var progressContent = new ProgressContent(request.Content, _progress);

            // Replaces the request's content in place, so anything that reads request.Content
            // afterwards sees the wrapper.
            request.Content = progressContent;

            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
