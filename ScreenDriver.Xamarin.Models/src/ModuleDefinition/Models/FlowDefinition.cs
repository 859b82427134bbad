/*
 * One flow of a module: required name, description and step list, an optional start step name, and
 * free-form metadata. The Required attributes take effect only when a DataAnnotations validator
 * runs.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class FlowDefinition
    {
        [Required]
        public string Name { get; set; }

        [Required]
        public string Description { get; set; }
        public string StartStepName { get; set; }
        /// <summary>
        /// Newtonsoft leaves Metadata out of the serialized output when it is null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string,object> Metadata { get; set; }
                
        [Required]
        public List<StepDefinition> Steps { get; set; }
        public bool HideAppIntroStep { get; set; }
    }
}
