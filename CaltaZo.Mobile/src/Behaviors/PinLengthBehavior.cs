/*
 * Caps an Entry's text at PinLength characters by dropping the first character whenever a change
 * makes the text too long. The newest typed character is kept.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Behaviors
{
    [ExcludeFromCodeCoverage]
    public class PinLengthBehavior : BehaviorBase<Entry>
    {
        /// <summary>
        /// Defaults to 1 character.
        /// </summary>
        public static readonly BindableProperty PinLengthProperty = 
            BindableProperty.Create("PinLength", typeof(int), typeof(PinLengthBehavior), 1, BindingMode.TwoWay);

        public int PinLength
        {
            get => (int)GetValue(PinLengthProperty);
            set => SetValue(PinLengthProperty, value);
        }

        protected override void OnAttachedTo(Entry bindable)
        {
            bindable.TextChanged += bindable_TextChanged;
            base.OnAttachedTo(bindable);
        }

        void bindable_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.NewTextValue != null)
            {
                string entryText = e.NewTextValue;
                // Example: PinLength 4 and text "1234". Typing "5" gives "12345", which becomes
                // "2345". Each pass removes one character, and setting Text raises TextChanged
                // again, so a longer overshoot is trimmed again.
                if (entryText.Length > PinLength)
                {
                    entryText = entryText.Remove(0, 1);
                    ((Entry)sender).Text = entryText;
                }
            }
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= bindable_TextChanged;
            base.OnDetachingFrom(bindable);
        }
    }

}
