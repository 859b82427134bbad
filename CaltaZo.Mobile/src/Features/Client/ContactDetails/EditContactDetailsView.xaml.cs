/*
 * Partial view class whose constructor only builds its XAML-declared interface.
 */
namespace CaltaZo.Mobile.Features.Client.ContactDetails;

public partial class EditContactDetailsView
{
	public EditContactDetailsView()
	{
		InitializeComponent();
	}
}
