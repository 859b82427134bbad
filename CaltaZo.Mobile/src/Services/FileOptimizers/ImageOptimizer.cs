/*
 * Base type for platform image compressors, plus a shared helper that fits dimensions inside a
 * bounding box while keeping the aspect ratio.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.FileOptimizers
{
    public abstract class ImageOptimizer
    {
        public abstract Task<Stream> OptimizeAsync(Stream imageStream, int compressionQuality = 60, int maxWidth = 1500, int maxHeight = 1500);
        public static (float, float) GetScaledMaxWidthAndHeight(float originalWidth, float originalHeight, 
            float maxWidth, float maxHeight)
        {
            if (originalWidth > maxWidth || originalHeight > maxHeight)
            {
                var ratioX = maxWidth / originalWidth;
                var ratioY = maxHeight / originalHeight;
                // The smaller ratio decides, so both sides fit: 3000x2000 in 1500x1500 gives
                // ratios 0.5 and 0.75, hence 1500x1000. Sizes already within bounds are returned
                // unchanged and never enlarged.
                var ratio = Math.Min(ratioX, ratioY);
                var newWidth = (float) (ratio * originalWidth);
                var newHeight = (float) (ratio * originalHeight);
                return (newWidth, newHeight);
            }

            return (originalWidth, originalHeight);
        }
    }
}
