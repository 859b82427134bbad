/*
 * Lists item categories and quotes or adds an item. RequestQuote and AddItem take the same
 * arguments, so a quoted item's values can be passed unchanged to AddItem.
 */
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.OOTH
{
    public interface IOTHService
    {
        Task<CategoryInformation[]> GetCategories();
        Task<QuoteResult> RequestQuote(string facilityNumber, string secondaryCode, string itemMake, string itemModel, decimal sumInsured);
        Task<AddItemResult> AddItem(string facilityNumber, string secondaryCode, string itemMake, string itemModel, decimal sumInsured);
    }
}
