/*
 * Code-behind for a card view whose markup is compiled at build time.
 */
using CaltaZo.Mobile.Features.Controls;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClaimCardView
    {
        public ClaimCardView()
        {
            // Builds the elements declared in the paired XAML.
            InitializeComponent();
        }
    }
}
