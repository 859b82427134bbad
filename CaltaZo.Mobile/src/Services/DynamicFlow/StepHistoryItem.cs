/*
 * Pairs a flow with a step index to record a position within that flow; both properties remain
 * settable after construction.
 */
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;

namespace CaltaZo.Mobile.Services.DynamicFlow
{
    public class StepHistoryItem
    {
        public StepHistoryItem(FlowType flowType, int stepIndex)
        {
            FlowType = flowType;
            StepIndex = stepIndex;
        }

        public FlowType FlowType { get; set; }
        public int StepIndex { get; set; }
    }
}
