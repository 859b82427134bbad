/*
 * Holds the heading text for a jumbo label control.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class JumboLabelControlMetadata
    {
        public string Heading { get; set; }
    }
}
