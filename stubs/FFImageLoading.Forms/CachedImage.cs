// Stand-in for FFImageLoading.Forms.CachedImage (and FFImageLoading.Work.ITransformation): an Image whose
// picture goes through the transformations listed on it; off a phone no renderer draws it, so it is the Image.
using System.Collections.Generic;
using Xamarin.Forms;

namespace FFImageLoading.Work
{
    public interface ITransformation
    {
    }
}

namespace FFImageLoading.Forms
{
    using FFImageLoading.Work;

    public class CachedImage : Image
    {
        public List<ITransformation> Transformations { get; set; } = new List<ITransformation>();
    }
}
