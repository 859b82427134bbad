/*
 * Puts an Android EditText into all-capitals text entry while the effect is attached, and puts
 * back its earlier input type and filters on detach. OnAttached saves the state that OnDetached
 * restores, so detaching relies on an earlier attach to the same control.
 */
using System.Linq;
using Android.Text;
using Android.Util;
using Android.Widget;
using CaltaZo.Mobile.Droid.Effects;
using Xamarin.Essentials;
using Java.Lang;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
namespace CaltaZo.Mobile.Droid.Effects
{
    [Android.Runtime.PreserveAttribute(AllMembers = true)]
    public class UpperCaseKeyboardEffect : PlatformEffect
    {
        InputTypes old;
        IInputFilter[] oldFilters;
        protected override void OnAttached()
        {
            if (Control is EditText textField)
            {
                old = textField.InputType;
                oldFilters = textField.GetFilters().ToArray();
                textField.SetRawInputType(InputTypes.ClassText | InputTypes.TextFlagCapCharacters);
                var list = oldFilters.ToList();
                // The keyboard flag only asks for capitals; this filter also converts typed or
                // pasted letters to upper case.
                list.Add(new InputFilterAllCaps());
                textField.SetFilters(list.ToArray());
            }
        }
        protected override void OnDetached()
        {
            if (Control is EditText textField)
            {
                textField.SetRawInputType(old);
                textField.SetFilters(oldFilters);
            }
        }
    }

}
