/*
 * Grid control whose content comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.Feedback
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RatingFeedbackControl : Grid
    {
		public RatingFeedbackControl ()
		{
			// Builds the XAML-defined children; without it the grid stays empty.
			InitializeComponent ();
		}
	}
}
