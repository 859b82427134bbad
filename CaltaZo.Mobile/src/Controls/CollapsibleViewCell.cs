/*
 * A list cell with a bindable IsVisible flag that defaults to true.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    public sealed class CollapsibleViewCell : ViewCell
    {
        /// <summary>
        /// Binds two-way by default, so changes made through the cell flow back to the bound
        /// source.
        /// </summary>
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(CollapsibleViewCell), true, BindingMode.TwoWay);

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }
    }
}
