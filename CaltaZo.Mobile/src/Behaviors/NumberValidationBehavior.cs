/*
 * Keeps an Entry's text to ASCII digits. When a change brings in any other character, the Entry is
 * set back to its previous text.
 */
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Behaviors
{
    [ExcludeFromCodeCoverage]
    public class NumberValidationBehavior : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry bindable)
        {
            bindable.TextChanged += bindable_TextChanged;
        }

        void bindable_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.NewTextValue != null)
            {
                string entryText = e.NewTextValue;
                // All is true for an empty string, so clearing the field is allowed. For example,
                // typing "a" after "12" gives "12a", which fails, and the text returns to "12".
                if (!entryText.All(IsDigit))
                {
                    entryText = e.OldTextValue;
                    ((Entry)sender).Text = entryText;
                }
            }

        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= bindable_TextChanged;
        }

        public virtual bool IsDigit(char c) => c >= '0' && c <= '9';
    }
}
