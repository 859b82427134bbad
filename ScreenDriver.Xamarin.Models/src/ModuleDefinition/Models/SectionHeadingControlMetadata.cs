/*
 * Holds the heading text for a section heading control.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class SectionHeadingControlMetadata
    {
        public string Heading { get; set; }
    }
}
