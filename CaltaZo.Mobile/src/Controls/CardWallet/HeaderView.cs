/*
 * Declares an empty StackLayout subclass with only a parameterless constructor.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.CardWallet
{
    public class HeaderView : StackLayout
    {
        public HeaderView()
        {
        }
    }
}
