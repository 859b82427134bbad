/*
 * Holds the subheading text for a subheading control.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class SubHeadingControlMetadata
    {
        public string SubHeading { get; set; }
    }
}
