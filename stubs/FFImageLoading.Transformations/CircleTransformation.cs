// Stand-in for FFImageLoading.Transformations.CircleTransformation: asks the image's renderer to crop it to a circle.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
    }
}
