/*
 * Describes one item category: its code, description, optional sort sequence and subcategories.
 */
namespace CaltaZo.Mobile.Services.Api.OOTH
{
    public class CategoryInformation
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public int? Sequence { get; set; }
        public SubcategoryInformation[] Subcategories { get; set; }
    }
}
