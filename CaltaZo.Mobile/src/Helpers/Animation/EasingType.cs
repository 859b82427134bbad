/*
 * Eleven easing curve choices whose names mirror the curves in Xamarin.Forms' Easing class.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Helpers.Animation
{
    public enum EasingType
    {
        BounceIn,
        BounceOut,
        CubicIn,
        CubicInOut,
        CubicOut,
        Linear,
        SinIn,
        SinInOut,
        SinOut,
        SpringIn,
        SpringOut,
    }
}
