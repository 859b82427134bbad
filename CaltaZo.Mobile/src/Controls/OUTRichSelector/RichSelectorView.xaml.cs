/*
 * Code-behind for a page that loads its XAML in the constructor and exposes SelectedItem as a
 * bindable ControlOption property.
 */
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.OUTRichSelector
{
    public partial class RichSelectorView : ContentPage
    {
        public RichSelectorView()
        {
            InitializeComponent();
        }

        public ControlOption SelectedItem { get => (ControlOption)GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }


        /// <summary>
        /// Defaults to null and binds two-way, so a value set on the page flows back to a bound
        /// source.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create("SelectedItem", typeof(ControlOption), typeof(RichSelectorView), default(ControlOption), BindingMode.TwoWay);
    }
}
