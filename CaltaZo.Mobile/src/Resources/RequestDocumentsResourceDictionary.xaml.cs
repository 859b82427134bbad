/*
 * Resource dictionary whose entries come from its paired XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Resources
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RequestDocumentsResourceDictionary : ResourceDictionary
	{
		public RequestDocumentsResourceDictionary ()
		{
			// Loads the XAML-defined resources; without this call the dictionary stays empty.
			InitializeComponent ();
		}
	}
}
