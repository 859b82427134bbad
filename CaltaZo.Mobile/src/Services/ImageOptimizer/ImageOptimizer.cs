/*
 * Base for image optimizers: subclasses implement OptimizeAsync. The static helper computes
 * dimensions that fit a maximum box while keeping the aspect ratio.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.ImageOptimizer
{
    public abstract class ImageOptimizer
    {
        public static (float width, float height) GetScaledMaxWidthAndHeight(float originalWidth,
            float originalHeight, float maxWidth, float maxHeight)
        {
            // Scales by the smaller ratio so both sides fit: 4000x3000 into 1000x1000 gives ratios
            // 0.25 and 0.333, so the result is 1000x750. An image already inside the box is never
            // enlarged.
            if (originalWidth > maxWidth || originalHeight > maxHeight)
            {
                var widthRatio = maxWidth / originalWidth;
                var heightRatio = maxHeight / originalHeight;
                var ratio = Math.Min(widthRatio, heightRatio);
                return (ratio * originalWidth, ratio * originalHeight);
            }

            return (originalWidth, originalHeight);
        }

        public abstract Task<Stream> OptimizeAsync(Stream imageStream, int compressionQuality, int maxWidth, int maxHeight);
    }
}
