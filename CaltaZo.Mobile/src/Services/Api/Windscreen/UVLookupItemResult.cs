
/*
 * Lookup entry pairing an item code with a title and a description.
 */
namespace CaltaZo.Mobile.Services.Api.Windscreen
{
    public class UVLookupItemResult
    {
        public string ItemCode { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
    }
}
