/*
 * Wraps request content so that copying it to the network stream reports progress after each
 * buffer written. ProgressHttpMessageHandler swaps it in for the original content. HttpClient then
 * calls SerializeToStreamAsync, which reads the inner content, writes it through and reports
 * HttpRequestProgressEventArgs after each buffer. One extra report follows at the end.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Framework.Services.Web.ProgressHttpMessageHandler
{
    public class ProgressContent : HttpContent
    {
        private readonly HttpContent _innerContent;
        private readonly IProgress<HttpRequestProgressEventArgs> _progress;
        private readonly int _bufferSize;

        public ProgressContent(HttpContent innerContent, IProgress<HttpRequestProgressEventArgs> progress, int bufferSize = 4096)
        {
            _innerContent = innerContent;
            _progress = progress;
            _bufferSize = bufferSize;
            // Length and type are copied up front so HttpClient sees the inner content's headers;
            // other inner headers are not copied.
            Headers.ContentLength = _innerContent.Headers.ContentLength;
            Headers.ContentType = _innerContent.Headers.ContentType;
        }

        protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
        {
            // -1 stands for unknown length and flows into the in-loop reports as TotalBytes.
            var totalBytes = _innerContent.Headers.ContentLength ?? -1L;
            Headers.ContentLength = _innerContent.Headers.ContentLength;
            Headers.ContentType = _innerContent.Headers.ContentType;

            long uploadedBytes = 0;

            var buffer = new byte[_bufferSize];

            using (var newStream = await _innerContent.ReadAsStreamAsync())
            {
                while (true)
                {
                    // Reads at most _bufferSize bytes per pass; a read of 0 means end of stream
                    // and ends the loop.
                    var bytesRead = await newStream.ReadAsync(buffer, 0, _bufferSize);

                    if (bytesRead <= 0) break;

                    uploadedBytes += bytesRead;

                    // write to output stream
                    await stream.WriteAsync(buffer, 0, bytesRead);

                    // progress callback
                    _progress.Report(new HttpRequestProgressEventArgs(uploadedBytes, totalBytes));
                }
            }

            // If the request content is 0 bytes, uploadedBytes is also 0.
            // Report back total bytes to 'accept' this small package in the upstream.
            if (totalBytes == -1)
            {
                // Example: 10000 bytes of unknown length are reported at the end as 10000 of
                // 10000, which is 100 percent.
                totalBytes = uploadedBytes;
            }

            // When the length was known, this closing report repeats the last loop report, so a
            // listener may see the final value twice.
            _progress?.Report(new HttpRequestProgressEventArgs(uploadedBytes, totalBytes));
        }

        protected override bool TryComputeLength(out long length)
        {
            length = _innerContent.Headers.ContentLength ?? -1L;
            // Returning false makes HttpClient treat the length as unknown unless ContentLength
            // was set, which happens in the constructor.
            return false;
        }
    }
}
