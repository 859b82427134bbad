/*
 * Names an analytics event with its FiresWhen conditions and data; StepDefinition holds pre- and
 * post-execution ones.
 */
using System.Collections.Generic;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class AnalyticsEventDefinition
    {        
        public string EventName { get; set; }        
        public List<VisibilityExpression> FiresWhen { get; set; }
        public IEnumerable<AnalyticsEventData> EventData { get; set; }
    }
}
