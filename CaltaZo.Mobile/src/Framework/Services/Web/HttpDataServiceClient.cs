/*
 * Wraps an HttpClient resolved from the app container and adds header management and a chunked
 * file download with progress. Its SendAsync overloads forward to the SendAsyncEx extensions. The
 * first group of overloads yields a TResult using an output or serializer format, and the second
 * returns the raw HttpResponseMessage. Each group has variants with and without an input object,
 * plus ones that take per-call headers.
 */
using CaltaZo.Mobile.Framework.Enums;
using CaltaZo.Mobile.Framework.Extensions;
using Prism.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Framework.Services.Web
{
    public class HttpDataServiceClient
    {
        private readonly HttpClient _httpClient;

        public Uri BaseAddress
        {
            get { return _httpClient.BaseAddress; }
            set
            {
                // Set-once: the first assignment to an unset address wins, and later ones are
                // ignored without error. HttpClient itself rejects BaseAddress changes once it has
                // sent a request.
                if (_httpClient.BaseAddress == null)
                {
                    _httpClient.BaseAddress = value;
                }
            }
        }

        /// <summary>
        /// Exposes the live default headers, so additions here apply to every later request on this
        /// client.
        /// </summary>
        public HttpRequestHeaders RequestHeaders
        {
            get { return _httpClient.DefaultRequestHeaders; }
        }

        public HttpDataServiceClient()
        {
            // Resolved from the container on construction. Whether instances share one client
            // depends on that registration, and BaseAddress or default-header changes affect every
            // user of the same client.
            _httpClient = App.AppContainer.Resolve<HttpClient>();
        }

        /// <summary>
        /// Writes into the client's default headers rather than onto one request, so values persist
        /// for later calls. A null dictionary does nothing.
        /// </summary>
        protected void SetHeader(IDictionary<string, string> headersDictionary)
        {
            if (headersDictionary == null)
            {
                return;
            }

            foreach (var item in headersDictionary)
            {
                // Removing before adding replaces every existing value for the key, because Add
                // alone would append a second value.
                if (_httpClient.DefaultRequestHeaders.Contains(item.Key))
                {
                    _httpClient.DefaultRequestHeaders.Remove(item.Key);
                    _httpClient.DefaultRequestHeaders.Add(item.Key, item.Value);
                }
                else
                {
                    _httpClient.DefaultRequestHeaders.Add(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// Downloads the whole body into memory in reads of up to 4096 bytes, reporting percent
        /// progress when the length is known.
        /// </summary>
        public async Task<IList<byte>> DownloadFileAsync(string requestUri, IProgress<double> progress, CancellationToken token)
        {
            // ResponseHeadersRead returns once the headers arrive, so the body is streamed below
            // rather than buffered first. A non-success status throws before any body read.
            var response = await _httpClient.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead, token);
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception($"The request returned with HTTP status code {response.StatusCode}");
            }

            var total = response.Content.Headers.ContentLength ?? -1L;
            // Without a Content-Length header or a progress sink, no progress is reported at all.
            var canReportProgress = total != -1 && progress != null;

            List<byte> fileBytes = new List<byte>();

            using (var stream = await response.Content.ReadAsStreamAsync())
            {
                var totalRead = 0L;
                var buffer = new byte[4096];
                var isMoreToRead = true;

                do
                {
                    // Cancellation is checked before every read and is also passed into ReadAsync.
                    token.ThrowIfCancellationRequested();

                    var read = await stream.ReadAsync(buffer, 0, buffer.Length, token);

                    if (read == 0)
                    {
                        isMoreToRead = false;
                    }
                    else
                    {
                        // Copies only the bytes actually read, because the buffer is reused and a
                        // short read leaves stale data past read.
                        byte[] newBuffer = new byte[read];
                        buffer.ToList().CopyTo(0, newBuffer, 0, read);

                        fileBytes.AddRange(newBuffer);

                        totalRead += read;

                        if (canReportProgress)
                        {
                            // Example: 8192 of 16384 bytes read reports 50; the last report is 100
                            // when the header length matches the body.
                            progress.Report((totalRead * 1d) / (total * 1d) * 100);
                        }
                    }
                } while (isMoreToRead);
            }

            return fileBytes;
        }

        #region Send Tresult
        /// <summary>
        /// These overloads pass the optional token through to SendAsyncEx as given, including null.
        /// </summary>
        public async Task<TResult> SendAsync<TResult>(string requestUri, HttpMethod method, SerializerFormatType outputFormat, CancellationToken? token = null)
            where TResult : class
        {
            return await _httpClient.SendAsyncEx<TResult>(requestUri, method, outputFormat, token);
        }

        public async Task<TResult> SendAsync<TResult>(string requestUri, HttpMethod method, SerializerFormatType outputFormat, IDictionary<string, string> requestHeaders, CancellationToken? token = null)
            where TResult : class
        {
            // Overloads that take requestHeaders put them on their own request, not on the shared
            // client's defaults.
            return await _httpClient.SendAsyncEx<TResult>(requestUri, method, outputFormat, token, requestHeaders);
        }

        public async Task<TResult> SendAsync<TInput, TResult>(string requestUri, HttpMethod method, TInput inputObject, HttpContentType contentType, SerializerFormatType serializerFormat, CancellationToken? token = null)
                where TInput : class
                where TResult : class
        {
            return await _httpClient.SendAsyncEx<TInput, TResult>(requestUri, method, inputObject, contentType, serializerFormat, token);
        }

        public async Task<TResult> SendAsync<TInput, TResult>(string requestUri, HttpMethod method, TInput inputObject, HttpContentType contentType, SerializerFormatType serializerFormat, IDictionary<string, string> requestHeaders, CancellationToken? token = null)
                where TInput : class 
                where TResult : class
        {
            return await _httpClient.SendAsyncEx<TInput, TResult>(requestUri, method, inputObject, contentType, serializerFormat, token, requestHeaders);
        }
        #endregion

        #region Send HttpResponseMessage
        /// <summary>
        /// These overloads return the raw response message from SendAsyncEx.
        /// </summary>
        public async Task<HttpResponseMessage> SendAsync(string requestUri, HttpMethod method, CancellationToken? token = null)
        {
            return await _httpClient.SendAsyncEx(requestUri, method, token);
        }

        public async Task<HttpResponseMessage> SendAsync(string requestUri, HttpMethod method, IDictionary<string, string> requestHeaders, CancellationToken? token = null)
        {
            return await _httpClient.SendAsyncEx(requestUri, method, token, requestHeaders);
        }

        public async Task<HttpResponseMessage> SendAsync<TInput>(string requestUri, HttpMethod method, TInput inputObject, HttpContentType contentType, SerializerFormatType serializerFormat, CancellationToken? token = null)
            where TInput : class
        {
            return await _httpClient.SendAsyncEx<TInput>(requestUri, method, inputObject, contentType, serializerFormat, token);
        }

        public async Task<HttpResponseMessage> SendAsync<TInput>(string requestUri, HttpMethod method, TInput inputObject, HttpContentType contentType, SerializerFormatType serializerFormat, IDictionary<string, string> requestHeaders, CancellationToken? token = null)
            where TInput : class 
        {
            return await _httpClient.SendAsyncEx<TInput>(requestUri, method, inputObject, contentType, serializerFormat, token, requestHeaders);
        }
        #endregion
    }
}
