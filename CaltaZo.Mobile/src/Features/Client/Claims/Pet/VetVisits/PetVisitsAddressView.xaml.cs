/*
 * Xamarin.Forms page whose layout comes entirely from its XAML, loaded when constructed.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    [ExcludeFromCodeCoverage]
	public partial class PetVisitsAddressView : ContentPage
	{
		public PetVisitsAddressView ()
		{
			// Builds the XAML-declared controls; named elements stay null until this runs.
			InitializeComponent ();
		}
	}
}
