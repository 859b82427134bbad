/*
 * Keeps the attached Entry and its native TextView in fields while attached and clears both on
 * detach; the as-casts leave a field null when the element or control has another type.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Android.App.Application;
using Color = Xamarin.Forms.Color;

namespace CaltaZo.Mobile.Droid.Effects
{
    public class EntryDisabledTextColourEffect : PlatformEffect
    {
        
        private Entry _element;
        private TextView _control;

        protected override void OnAttached()
        {
            _element = Element as Entry;
            _control = Control as TextView;
        }

        protected override void OnDetached()
        {
            _element = null;
            _control = null;
        }
    }
}
