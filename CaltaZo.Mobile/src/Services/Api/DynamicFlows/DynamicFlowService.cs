/*
 * Runs server-driven flows: GetFlow downloads a module definition, and ExecutePostStepTask posts
 * one step's data model and reports bad-request messages through a handler the caller supplies.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Unity;

namespace CaltaZo.Mobile.Services.Api.DynamicFlows
{
    
    
    public class DynamicFlowService : AuthenticatedHttpService, IDynamicFlowService
    {
        public DynamicFlowService(IAuthProvider authProvider) 
          : base(authProvider)
        {
        }

        public Task<StepData> ExecutePostStepTask(Dictionary<string, object> dataModel, string module, string flowName, string stepName, System.Action<string> nonSuccessHandler)
        {
            // Module "a", flow "b" and step "c" post to data/app/a/b/c, with the dictionary
            // wrapped in StepData.
            return this.PostAsync<StepData>("data/app/" + module + "/" + flowName + "/" + stepName, new StepData(dataModel), (code, responseMessage) =>
            {
                // Only BadRequest is handled. The body is read as field names mapped to message
                // lists, and the handler gets only the first message of the first enumerated key,
                // so an empty map or list throws.
                if (code != HttpStatusCode.BadRequest)
                    return;
                Dictionary<string, List<string>> dictionary = this.DeserializeJson<Dictionary<string, List<string>>>(responseMessage);
                nonSuccessHandler(dictionary.Values.First()[0]);
            });
        }

        public Task<ScreenDriver.Xamarin.Models.ModuleDefinition.Models.ModuleDefinition> GetFlow(FlowType flowType)
        {
            return this.GetAsync<ScreenDriver.Xamarin.Models.ModuleDefinition.Models.ModuleDefinition>("definitions/app/" + flowType.ModuleName);
        }
    }
}
