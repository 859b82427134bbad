/*
 * Plain picker entry pairing a key with its shown text and a group number.
 */
namespace CaltaZo.Mobile.Controls
{
    public class PickerSource
    {
        public string Key { get; set; }
        public string DisplayValue { get; set; }
        public int GroupId { get; set; }
    }
}
