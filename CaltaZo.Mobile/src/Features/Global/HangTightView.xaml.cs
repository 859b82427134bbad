/*
 * Code-behind for the hang-tight page; it only loads the XAML-defined layout.
 */
using CaltaZo.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace CaltaZo.Mobile.Features.Global
{
    public partial class HangTightView : ContentPage
    {
        public HangTightView()
        {
            InitializeComponent();
        }
    }
}
