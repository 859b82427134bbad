/*
 * Hands each WebView download to the system DownloadManager, which fetches the URL in the
 * background and shows a notification while it runs and after it completes.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Java.Lang;
using Uri = Android.Net.Uri;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class CustomDownloadListener : Java.Lang.Object, IDownloadListener
    {
        private readonly Context _context;
        public CustomDownloadListener(Context context)
        {
            _context = context;
        }

        public void OnDownloadStart(string url, string userAgent, string contentDisposition, string mimetype, long contentLength)
        {
            var request = new DownloadManager.Request(Uri.Parse(url));
            request.SetNotificationVisibility(DownloadVisibility.VisibleNotifyCompleted);
            // Each download is saved under a name derived from its URL, disposition and type in the app's Downloads folder.
            request.SetDestinationInExternalFilesDir(_context, Environment.DirectoryDownloads, URLUtil.GuessFileName(url, contentDisposition, mimetype));
            var dm = (DownloadManager)Application.Context.GetSystemService(Context.DownloadService);
            // If the download service lookup returns null, the download is skipped without any
            // message.
            dm?.Enqueue(request);
        }
    }
}
