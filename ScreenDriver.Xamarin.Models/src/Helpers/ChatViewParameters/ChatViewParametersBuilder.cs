/*
 * Creates one instance of each BaseChatViewParameterHelper subclass in this assembly and returns
 * the chat parameters of the first one that handles a flow name. The helper list is static, so it
 * is shared by all builder instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ScreenDriver.Xamarin.Models.Helpers.ChatViewParameters
{
    public class ChatViewParametersBuilder
    {
        private static List<IChatViewParameterHelper> s_chatFlowParameterHelpers=new List<IChatViewParameterHelper>();

        public ChatViewParametersBuilder()
        {
            InitialiseBuilder();
        }
        
        internal void InitialiseBuilder()
        {
            // Activator.CreateInstance needs a public parameterless constructor on each subclass
            // found here.
            foreach(var chatFlowParameterHelperType in Assembly.GetExecutingAssembly().GetTypes().Where(x => x.IsSubclassOf(typeof(BaseChatViewParameterHelper))))
                s_chatFlowParameterHelpers.Add((IChatViewParameterHelper)Activator.CreateInstance(chatFlowParameterHelperType));
            
        }

        /// <summary>
        /// Walks the helpers in list order and returns the first match; returns null when no helper
        /// claims the name.
        /// </summary>
        public ModuleDefinition.Models.ChatViewParameters GetNotificationChatFlowParameters(string flowName)
        {
            foreach (IChatViewParameterHelper helper in  s_chatFlowParameterHelpers)
            {
                if (helper.Handles(flowName))
                    return helper.GetChatViewParameters();
            }

            return null;
        }
    }
}
