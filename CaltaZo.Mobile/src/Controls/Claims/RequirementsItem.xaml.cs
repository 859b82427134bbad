/*
 * Code-behind for a grid row whose layout InitializeComponent loads from XAML; it exposes one
 * bindable DisplayText string.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Grid = Xamarin.Forms.Grid;

namespace CaltaZo.Mobile.Controls.Claims
{
    [ExcludeFromCodeCoverage]
    public partial class RequirementsItem : Grid
    {
        public RequirementsItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created with no default value, so DisplayText returns null until it is set or bound.
        /// </summary>
        public static readonly BindableProperty DisplayTextProperty = BindableProperty.Create(nameof(DisplayText),
            typeof(string), typeof(Grid));

        public string DisplayText
        {
            get => (string)GetValue(DisplayTextProperty);
            set => SetValue(DisplayTextProperty, value);
        }
    }
}
