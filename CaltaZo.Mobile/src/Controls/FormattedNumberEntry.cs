using System.Linq;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A whole-number entry whose Value the platform renderer shows with thousands separators
    /// ("12 345"); ShouldReactToTextChanges stops the renderer re-entering while it rewrites the
    /// text.
    /// </summary>
    public class FormattedNumberEntry : TransparentEntry
    {
        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(int), typeof(FormattedNumberEntry), 0, BindingMode.TwoWay);

        public int Value
        {
            get => (int)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public bool ShouldReactToTextChanges { get; set; } = true;

        /// <summary>
        /// The digits of a text as a number: "12 345" and "R12,345" both give 12345, and a text with
        /// no digits (or too many for an int) gives 0.
        /// </summary>
        public static int Parse(string text)
        {
            var digits = new string((text ?? string.Empty).Where(char.IsDigit).ToArray());
            return int.TryParse(digits, out var number) ? number : 0;
        }
    }
}
