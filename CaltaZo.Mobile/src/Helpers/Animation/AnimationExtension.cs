using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Helpers.Animation
{
    [ExcludeFromCodeCoverage]
    public static class AnimationExtension
    {
        /// <summary>
        /// Initiates an animation based on the provided AnimationBase instance.
        /// </summary>
        /// <param name="animation">The animation to apply to the element.</param>
        public static async Task<bool> Animate(this VisualElement visualElement, AnimationBase animation)
        {
            // Any exception, including a null animation, is swallowed and reported as false. True
            // means Begin's task completed.
            try
            {
                animation.Target = visualElement;
                await animation.Begin();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
