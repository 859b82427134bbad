/*
 * One analytics event property: a name, a value and a model path.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class AnalyticsEventData
    {
        public string PropertyName { get; set; }
        public string PropertyValue { get; set; }
        public string PropertyModelPath { get; set; }
    }
}
