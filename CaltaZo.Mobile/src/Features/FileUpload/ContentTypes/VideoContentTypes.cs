using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Features.FileUpload.ContentTypes
{
    /// <summary>
    /// The MIME types of the video files an upload accepts as they are, without recompressing.
    /// </summary>
    public static class VideoContentTypes
    {
        private static readonly HashSet<string> s_videoContentTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "video/mp4",
            "video/mpeg",
            "video/quicktime",
            "video/3gpp",
            "video/3gpp2",
            "video/webm",
            "video/x-msvideo",
            "video/x-matroska",
            "video/x-m4v"
        };

        public static bool Contains(string contentType)
        {
            return contentType != null && s_videoContentTypes.Contains(contentType);
        }
    }
}
