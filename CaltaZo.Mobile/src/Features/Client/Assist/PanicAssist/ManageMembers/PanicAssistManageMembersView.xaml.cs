/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist.ManageMembers {
	
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class PanicAssistManageMembersView : global::Xamarin.Forms.ContentPage {
		
		public PanicAssistManageMembersView() {
			// Builds the page's controls from its XAML markup when the page is constructed.
			this.InitializeComponent();
		}
	}
}
