/*
 * Supplies chat view text and two flow choices for the panic-assist invitee and main-member
 * registration flows. ChatViewParametersBuilder creates this class by reflection because it
 * derives from BaseChatViewParameterHelper. The builder asks Handles with a flow name, and on a
 * match calls GetChatViewParameters.
 */
using System.Collections.Generic;
using System.Linq;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;

namespace ScreenDriver.Xamarin.Models.Helpers.ChatViewParameters
{
    public class AcceptPanicAssistanceInvitationChatViewParameterHelper:BaseChatViewParameterHelper
    {
        public override ModuleDefinition.Models.ChatViewParameters GetChatViewParameters()
        {
            return new ModuleDefinition.Models.ChatViewParameters
            {
                FlowTypes = FlowTypes,
                WelcomeText = "We'll capture and confirm a few personal details and then you'll be on our Panic Assistance personal safety network.",
                Heading = "Hello",
                SubHeading = "I'm here to help you get your own personal safety in place.",
                FlowTitle = "Get Panic Assistance"
            };            
        }

        /// <summary>
        /// Matches only the flow names from GetFlowTypes, compared case-sensitively by
        /// string.Equals; a null flowName returns false.
        /// </summary>
        public override bool Handles(string flowName) => FlowTypes.Any(x => x.FlowName.Equals(flowName));

        /// <summary>
        /// FlowTypes calls this on every read, so each Handles call and each parameters object gets
        /// a fresh list.
        /// </summary>
        protected override List<FlowType> GetFlowTypes()
        {
            return new List<FlowType>
            {
                new FlowType
                {
                    FlowName = "InviteeRegistration",
                    ModuleName = "panic-assist",
                    DisplayText = "USE MY INVITATION"
                },
                new FlowType
                {
                    FlowName = "V2MainMemberRegistration",
                    ModuleName = "panic-assist",
                    DisplayText = "GET STARTED"
                }
            };
        }
    }
}
