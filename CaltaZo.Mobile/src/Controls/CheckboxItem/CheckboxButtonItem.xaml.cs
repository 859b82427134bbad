/*
 * Code-behind for a XAML view whose markup is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.CheckboxItem
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckboxButtonItem
    {
        /// <summary>
        /// Builds the elements declared in XAML; named elements are unset until this runs.
        /// </summary>
        public CheckboxButtonItem() => InitializeComponent();
    }
}
