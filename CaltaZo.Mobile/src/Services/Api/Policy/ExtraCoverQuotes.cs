/*
 * Carries two quote-related strings as public fields rather than properties.
 */
namespace CaltaZo.Mobile.Services.Api.Policy;

public class ExtraCoverQuotes
{
	public string IsApp;
	public string MotorWarrantyQuoteUrl;
}
