/*
 * Code-behind for a Xamarin.Forms page whose content comes entirely from its compiled XAML; it
 * adds no behaviour.
 */
namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
	using CaltaZo.Mobile.Controls;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PanicAssistFAQsView : ContentPage
	{
		public PanicAssistFAQsView()
		{
			// Builds the controls declared in the XAML; named elements are unset until this runs.
			InitializeComponent();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
		}
	}
}
