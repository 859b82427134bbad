/*
 * Holds the single model path used by a barcode scanner control.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class BarcodeScannerControlMetadata
    {
        public string ModelPath { get; set; }
    }
}
