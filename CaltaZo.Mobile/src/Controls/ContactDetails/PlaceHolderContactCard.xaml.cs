/*
 * Code-behind for the placeholder contact card; its XAML is compiled and the constructor only
 * loads it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.ContactDetails
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlaceHolderContactCard
    {
        public PlaceHolderContactCard()
        {
            InitializeComponent();
        }
    }
}
