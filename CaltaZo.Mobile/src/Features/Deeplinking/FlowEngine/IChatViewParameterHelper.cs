/*
 * Contract for a helper that reports through Handles whether it handles a string key and adjusts
 * ChatViewParameters.
 */
using CaltaZo.Mobile.Features.ChatFlow;

namespace CaltaZo.Mobile.Features.Deeplinking.FlowEngine
{
    public interface IChatViewParameterHelper
    {
        ChatViewParameters ConfigureChatViewParameters(ChatViewParameters chatViewParameters);
        bool Handles(string key);
    }
}
