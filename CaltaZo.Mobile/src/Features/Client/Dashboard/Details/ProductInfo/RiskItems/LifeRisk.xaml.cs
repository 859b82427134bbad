/*
 * Code-behind for a Grid-based view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.RiskItems
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LifeRisk : Grid
	{
		public LifeRisk ()
		{
			// Builds the XAML-declared children; without this call the grid stays empty.
			InitializeComponent ();
		}
	}
}
