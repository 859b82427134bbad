/*
 * Resizes an image and recompresses it as JPEG, returning a new MemoryStream at position 0 that
 * the caller owns.
 */
using Android.Graphics;
using CaltaZo.Mobile.Services.FileOptimizers;
using System;
using System.IO;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Droid.Services.ImageOptimizer
{
    public sealed class DroidImageOptimizer : CaltaZo.Mobile.Services.FileOptimizers.ImageOptimizer
    {
        public override async Task<Stream> OptimizeAsync(Stream imageStream, int compressionQuality, int maxWidth, int maxHeight)
        {
            if (imageStream == null)
                throw new ArgumentNullException(nameof(imageStream));

            // Raises the requested quality by 20 and caps it at 100, so 70 becomes 90 and 85
            // becomes 100.
            compressionQuality = Math.Min(compressionQuality + 20, 100);

            imageStream.Position = 0;
            var sourceImage = await BitmapFactory.DecodeStreamAsync(imageStream);

            var (width, height) = CaltaZo.Mobile.Services.FileOptimizers.ImageOptimizer.GetScaledMaxWidthAndHeight(sourceImage.Width, sourceImage.Height, maxWidth,
                maxHeight);
            var resizedImage = Bitmap.CreateScaledBitmap(sourceImage, Convert.ToInt32(width), Convert.ToInt32(height), true);

             
            var memoryStream = new MemoryStream();
            await resizedImage.CompressAsync(Bitmap.CompressFormat.Jpeg, compressionQuality, memoryStream);

            var maximumUploadSizeInBytes = 50 * 1024 * 1024;
            // ByteCount is the decoded bitmap's pixel memory, not the JPEG size. At 4 bytes per
            // pixel, a 4000×4000 bitmap uses 64,000,000 bytes, which is over 52,428,800, so the
            // stream is cleared and recompressed at quality 50.
            if (resizedImage.ByteCount > maximumUploadSizeInBytes)
            {
                memoryStream.SetLength(0);
                await resizedImage.CompressAsync(Bitmap.CompressFormat.Jpeg, 50, memoryStream);
            }
            

            // Releases the native memory of the scaled and source bitmaps.
            resizedImage.Recycle();
            // CreateScaledBitmap can return the source itself when the size is unchanged, so the
            // source is recycled only if it is a separate object.
            if (!ReferenceEquals(sourceImage, resizedImage))
                sourceImage.Recycle();
            memoryStream.Position = 0;
            return memoryStream;
        }
    }
}
