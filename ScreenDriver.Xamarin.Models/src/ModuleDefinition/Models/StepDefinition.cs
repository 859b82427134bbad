/*
 * One step in a flow: a required name and continue text, optional button texts, and its controls.
 * It also has a visibility condition, flags for final step, web view and disabling the
 * previous-step button, and analytics events before and after execution.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class StepDefinition
    {
        [Required]
        public string Name { get; set; }
                
        [Required]
        public string ContinueText { get; set; }
        public string DoneButtonText { get; set; }
        public string SecondaryDoneButtonText { get; set; }
        public string CancelButtonText { get; set; }
        public bool HasPostTasks { get; set; }

        /// <summary>
        /// Newtonsoft leaves Controls out of the serialized output when it is null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<ControlDefinition> Controls { get; set; }

        public VisibilityExpression VisibilityExpression { get; set; }

        public bool IsFinalStep { get; set; }
        public bool IsWebViewStep { get; set; }
        public bool DisablePreviousStepButton { get; set; }

        public AnalyticsEventDefinition PostExecutionAnalyticsEvent { get; set; }       
        public AnalyticsEventDefinition PreExecutionAnalyticsEvent { get; set; }       
    }
}
