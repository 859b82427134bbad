/*
 * Flags whether a text input holds a currency amount.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class TextInputControlMetadata
    {
	    public bool IsCurrency { get; set; }
    }
}
