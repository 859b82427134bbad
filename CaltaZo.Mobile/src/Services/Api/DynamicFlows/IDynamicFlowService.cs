/*
 * Loads a module definition by flow type and runs a step's post task on a data model. The optional
 * nonSuccessHandler receives a string.
 */
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.DynamicFlows
{
    public interface IDynamicFlowService
    {
        Task<ModuleDefinition> GetFlow(FlowType flowType);
        Task<StepData> ExecutePostStepTask(Dictionary<string, object> dataModel, string module, string flowName, string stepName, Action<string> nonSuccessHandler = null);
    }
}
