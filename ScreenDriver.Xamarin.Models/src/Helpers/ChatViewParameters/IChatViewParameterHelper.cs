/*
 * Contract the builder uses: Handles picks a helper by flow name, then GetChatViewParameters
 * supplies its chat text.
 */
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;

namespace ScreenDriver.Xamarin.Models.Helpers.ChatViewParameters
{
    public interface IChatViewParameterHelper
    {        
        ModuleDefinition.Models.ChatViewParameters GetChatViewParameters();
        bool Handles(string flowName);
    }
}
