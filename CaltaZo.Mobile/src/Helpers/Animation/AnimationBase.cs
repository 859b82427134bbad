using System.Threading.Tasks;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Helpers.Animation
{
    /// <summary>
    /// An animation run on Target; Duration is in milliseconds.
    /// </summary>
    public abstract class AnimationBase
    {
        public VisualElement Target { get; set; }

        public uint Duration { get; set; } = 1000;

        public Task Begin()
        {
            return BeginAnimation();
        }

        protected abstract Task BeginAnimation();
    }
}
