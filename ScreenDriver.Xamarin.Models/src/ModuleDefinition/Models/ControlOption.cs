/*
 * One selectable option: Key and DisplayValue identify and label it, while IsGroup, Parent and
 * GroupId relate it to other options. A null Color leaves the colour unset.
 */
using ScreenDriver.Xamarin.Models.Enums;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class ControlOption
    {
        public string Key { get; set; }
        public string FlowCode { get; set; }
        public string DisplayValue { get; set; }
        public string Description { get; set; }
        public bool DefaultFlag { get; set; }
        public int GroupId { get; set; }
        public ControlColor? Color { get; set; }
        public string IconUrl { get; set; }
        public string AdditionalMessage { get; set; }
        public bool IsGroup { get; set; }
        public string Parent { get; set; }
    }
}
