/*
 * Base class that the builder finds by reflection. Subclasses supply their flow list through
 * GetFlowTypes. FlowTypes calls GetFlowTypes again on every read rather than caching the result.
 */
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System.Collections.Generic;

namespace ScreenDriver.Xamarin.Models.Helpers.ChatViewParameters
{
    public abstract class BaseChatViewParameterHelper:IChatViewParameterHelper
    {                
        public abstract ModuleDefinition.Models.ChatViewParameters GetChatViewParameters();
        public abstract bool Handles(string flowName);

        protected virtual List<FlowType> FlowTypes => GetFlowTypes();
        protected abstract List<FlowType> GetFlowTypes();
    }
}
