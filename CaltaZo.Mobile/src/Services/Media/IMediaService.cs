/*
 * Captures a photo, optionally saving it to device storage.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Services.Media
{
    public interface IMediaService
    {
        Task<FileResult> TakeImageAsync(bool useStorage);
    }
}
