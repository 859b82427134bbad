/*
 * Wraps a step's data dictionary so it is posted under a Data property.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.DynamicFlows
{
    public class StepData
    {
        public StepData(Dictionary<string, object> data) => this.Data = data;

        public Dictionary<string, object> Data { get; set; }
    }
}
