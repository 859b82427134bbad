/*
 * Maps the app's EasingType values one-to-one onto the matching built-in Xamarin.Forms Easing
 * curves, so easing settings can be handed straight to Xamarin.Forms animation calls.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Helpers.Animation
{
    [ExcludeFromCodeCoverage]
    public static class EasingHelper
    {
        /// <summary>
        /// Retrieves a Xamarin.Forms.Easing based on the specified EasingType.
        /// </summary>
        /// <param name="type">The EasingType to retrieve.</param>
        /// <returns>A Xamarin.Forms.Easing instance corresponding to the specified EasingType.</returns>
        public static Easing GetEasing(EasingType type)
        {
            switch (type)
            {
                case EasingType.BounceIn: return Easing.BounceIn;
                case EasingType.BounceOut: return Easing.BounceOut;
                case EasingType.CubicIn: return Easing.CubicIn;
                case EasingType.CubicInOut: return Easing.CubicInOut;
                case EasingType.CubicOut: return Easing.CubicOut;
                case EasingType.Linear: return Easing.Linear;
                case EasingType.SinIn: return Easing.SinIn;
                case EasingType.SinInOut: return Easing.SinInOut;
                case EasingType.SinOut: return Easing.SinOut;
                case EasingType.SpringIn: return Easing.SpringIn;
                case EasingType.SpringOut: return Easing.SpringOut;
                // Any EasingType value without its own case gives back null rather than a default
                // curve, so callers must cope with a null Easing.
                default: return null;
            }
        }
    }
}
