/*
 * Carries one transfer progress snapshot. The percentage is computed once in the constructor; for
 * example, 1024 of 4096 bytes gives 25.
 */
using System;

namespace CaltaZo.Mobile.Framework.Services.Web.ProgressHttpMessageHandler
{
    public class HttpRequestProgressEventArgs : EventArgs
    {
        public long BytesTransferred { get; private set; }
        public double ProgressPercentage { get; private set; }
        public long TotalBytes { get; private set; }

        public HttpRequestProgressEventArgs(long bytesTransferred, long totalBytes)
        {
            BytesTransferred = bytesTransferred;
            TotalBytes = totalBytes;
            // A total of -1 gives a negative percentage, and 0 of 0 gives NaN.
            ProgressPercentage = (((double)bytesTransferred) / ((double)totalBytes)) * 100;
        }
    }
}
