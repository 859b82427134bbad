/*
 * Describes one subcategory: ParentCode and ParentCategory link it to its parent, and it has a
 * code, description, optional sequence, and arrays of keywords and search terms.
 */
namespace CaltaZo.Mobile.Services.Api.OOTH
{
    public class SubcategoryInformation
    {
        public string ParentCategory { get; set; }
        public string ParentCode { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int? Sequence { get; set; }
        public string[] Keywords { get; set; }
        public string[] SearchableTerms { get; set; }
    }
}
