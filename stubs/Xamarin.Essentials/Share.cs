// Stand-in for Xamarin.Essentials.Share: records each text the app hands to the device's share sheet.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class ShareTextRequest
    {
        public string Uri { get; set; }
        public string Title { get; set; }
        public string Subject { get; set; }
        public string Text { get; set; }
    }

    public static class Share
    {
        /// <summary>
        /// Every share request, oldest first.
        /// </summary>
        public static List<ShareTextRequest> Requests { get; } = new List<ShareTextRequest>();

        public static Task RequestAsync(ShareTextRequest request)
        {
            lock (Requests)
            {
                Requests.Add(request);
            }

            return Task.CompletedTask;
        }
    }
}
