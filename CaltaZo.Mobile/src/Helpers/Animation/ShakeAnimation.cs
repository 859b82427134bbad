/*
 * Shakes a view sideways by building one Xamarin.Forms Animation of eight alternating TranslationX
 * steps and running it on the main thread for the inherited Duration; Shake reads Target's current
 * TranslationX as the resting point.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Helpers.Animation
{
    [ExcludeFromCodeCoverage]
    public class ShakeAnimation : AnimationBase
    {
        /// <summary>
        /// Distance each step starts away from rest, alternating right (+5) and left (-5).
        /// </summary>
        private const int Movement = 5;

        protected override Task BeginAnimation()
        {
            if (Target == null)
            {
                throw new NullReferenceException("Null Target property.");
            }
            return Task.Run(() =>
            {
                Device.BeginInvokeOnMainThread(new Action(() =>
                {
                    // The returned Task finishes once this call is queued, not when the shake
                    // ends; 16 ms per frame gives roughly 60 frames a second.
                    Target.Animate("Shake", Shake(), 16U, Convert.ToUInt32(Duration), null, (Action<double, bool>)null, null);
                }));
            });
        }

        internal Xamarin.Forms.Animation Shake()
        {
            Xamarin.Forms.Animation left = new Xamarin.Forms.Animation();

            // Each step covers a tenth of the run and slides linearly back to rest, e.g. Duration
            // 500 gives 0–50 ms from rest+5 to rest.
            left.WithConcurrent((f) => Target.TranslationX = f, Target.TranslationX + Movement, Target.TranslationX, Easing.Linear, 0, .1);
           
            left.WithConcurrent((f) => Target.TranslationX = f, Target.TranslationX - Movement, Target.TranslationX, Easing.Linear, .1, .2);

            left.WithConcurrent((f) => Target.TranslationX = f, Target.TranslationX + Movement, Target.TranslationX, Easing.Linear, .2, .3);

            left.WithConcurrent((f) => Target.TranslationX = f, Target.TranslationX - Movement, Target.TranslationX, Easing.Linear, .3, .4);

            left.WithConcurrent((f) => Target.TranslationX = f, Target.TranslationX + Movement, Target.TranslationX, Easing.Linear, .4, .5);

            left.WithConcurrent((f) => Target.TranslationX = f, Target.TranslationX - Movement, Target.TranslationX, Easing.Linear, .5, .6);

            left.WithConcurrent((f) => Target.TranslationX = f, Target.TranslationX + Movement, Target.TranslationX, Easing.Linear, .6, .7);

            // The last step ends at 0.8, so the view stays still for the final fifth.
            left.WithConcurrent((f) => Target.TranslationX = f, Target.TranslationX - Movement, Target.TranslationX, Easing.Linear, .7, .8);
            return left;
        }
    }
}
