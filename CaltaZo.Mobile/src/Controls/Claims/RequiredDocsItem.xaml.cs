/*
 * A grid-based view showing one bindable text value, with its markup compiled ahead of time and
 * excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.Claims
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RequiredDocsItem : Grid
    {
        /// <summary>
        /// Goes through DisplayTextProperty, so bindings and direct assignment share one stored
        /// value.
        /// </summary>
        public string DisplayText
        {
            get => (string)GetValue(DisplayTextProperty);
            set => SetValue(DisplayTextProperty, value);
        }

        public static readonly BindableProperty DisplayTextProperty =
            BindableProperty.Create(nameof(DisplayText), typeof(string), typeof(Grid), null, BindingMode.OneWay);

        public RequiredDocsItem()
        {
            InitializeComponent();
        }
    }
}
