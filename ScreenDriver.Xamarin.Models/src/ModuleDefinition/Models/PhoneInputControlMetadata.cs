/*
 * Phone input settings: separate model paths for number and prefix, and a default-prefix flag.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class PhoneInputControlMetadata
    {
        public string NumberModelPath { get; set; }
        public string PrefixModelPath { get; set; }
        public bool SelectDefaultPrefix { get; set; }
    }
}
