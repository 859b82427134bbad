// Stand-in for Xamarin.Essentials.FilePicker: the picker gives the files a caller queued.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class FilePickerFileType
    {
        public FilePickerFileType(IDictionary<DevicePlatform, IEnumerable<string>> fileTypes)
        {
            FileTypes = fileTypes;
        }

        public IDictionary<DevicePlatform, IEnumerable<string>> FileTypes { get; }
    }

    public class PickOptions
    {
        public FilePickerFileType FileTypes { get; set; }
    }

    public static class FilePicker
    {
        /// <summary>
        /// Files the person will pick, in order; when empty the person cancels (null).
        /// </summary>
        public static Queue<FileResult> Queued { get; } = new Queue<FileResult>();

        public static Task<FileResult> PickAsync(PickOptions options = null)
        {
            lock (Queued)
            {
                return Task.FromResult(Queued.Count > 0 ? Queued.Dequeue() : null);
            }
        }
    }
}
