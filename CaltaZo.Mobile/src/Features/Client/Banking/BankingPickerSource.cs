/*
 * Holds one picker entry: display text, key and an untyped extra value.
 */
namespace CaltaZo.Mobile.Features.Client.Banking
{
    public class BankingPickerSource
    {
        public string DisplayValue { get; set; }
        public string Key { get; set; }
        public object Extra { get; set; }
    }
}
