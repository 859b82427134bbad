/*
 * Provides a Material card control whose content is declared in compiled XAML and loaded when it
 * is constructed.
 */
using XF.Material.Forms.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using CaltaZo.Mobile.Features;

namespace CaltaZo.Mobile.Controls.Banking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BankCardControl : MaterialCard
	{
		public BankCardControl ()
		{
			// Builds the XAML-declared layout; without this call the card renders empty.
			InitializeComponent ();
        }
    }
}
