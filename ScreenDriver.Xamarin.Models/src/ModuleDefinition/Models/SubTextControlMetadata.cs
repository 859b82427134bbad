/*
 * Holds the secondary text for a sub-text control.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class SubTextControlMetadata
    {
        public string SubText { get; set; }
    }
}
