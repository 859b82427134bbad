/*
 * Calls three authenticated item endpoints: listing categories, requesting a quote and adding an
 * item. The quote and add calls post the same five values as an anonymous object whose property
 * names follow the parameter names.
 */
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.OOTH;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.OOTH
{
    public class OTHService : AuthenticatedHttpService, IOTHService
	{
		public OTHService(IAuthProvider authProvider) : base(authProvider)
		{
		}

		/// <summary>
		/// Returns the PostAsync task without awaiting it, so any failure reaches the caller when
		/// it awaits.
		/// </summary>
		public Task<AddItemResult> AddItem(string facilityNumber, string secondaryCode, string itemMake, string itemModel, 
		                                   decimal sumInsured)
		{
			return PostAsync<AddItemResult>($"risks/oth/add", new { facilityNumber, secondaryCode, itemMake, itemModel, sumInsured });
		}

		public Task<CategoryInformation[]> GetCategories()
		{
			return GetAsync<CategoryInformation[]>("risks/oth/categories");
		}

		/// <summary>
		/// Takes the same arguments as AddItem and posts them to the quote path instead.
		/// </summary>
		public Task<QuoteResult> RequestQuote(string facilityNumber, string secondaryCode, string itemMake, string itemModel, 
		                                      decimal sumInsured)
		{
			return PostAsync<QuoteResult>($"risks/oth/quote", new { facilityNumber, secondaryCode, itemMake, itemModel, sumInsured });
		}
	}
}
