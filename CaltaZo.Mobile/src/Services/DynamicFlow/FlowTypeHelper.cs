/*
 * Catalogues the dynamic flows the app can start and looks one up by flow name. Each flow has a
 * flow name, a module name and the display text for its start button. Every named property builds
 * a new FlowType on each access. FlowTypes instead captures one instance of each when the class
 * initializes, holding 17 entries, one per property.
 */
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System.Collections.Generic;
using System.Linq;

namespace CaltaZo.Mobile.Services.DynamicFlow
{
    public static class FlowTypeHelper
    {
        /// <summary>
        /// A flow defined as a property but left out of this array cannot be found by
        /// FindFlowByName.
        /// </summary>
        public static readonly IEnumerable<FlowType> FlowTypes = new[] { Geyser, Aura, PanicAssistanceMainMember, PanicAssistanceV2MainMember, PanicAssistanceInvitee, WindscreenClaim, GenericClaimCapture, GenericClaimIntroCapture, GenericClaimCreateMessage, NoRiskClaimFlow, WeatherBuildClaimCapture, WeatherVehicleClaimCapture, PanicAssistanceSubscriptionRenewal, ChangeRiskStartDate, VehicleAccidentClaimCapture, PetRoutineCareClaimCapture, CaptureMedicalDetailsFlow };

        /// <summary>
        /// The match is exact and case-sensitive, because string.Equals is ordinal. For example,
        /// "vehicle_accident" returns the entry whose ModuleName is "generic-claim", while
        /// "Vehicle_Accident" or an unlisted name returns default. All flow names are distinct, so
        /// at most one entry can match.
        /// </summary>
        public static FlowType FindFlowByName(string flowName) => FlowTypes.FirstOrDefault(x => x.FlowName.Equals(flowName));

        /// <summary>
        /// Several flows share a module (five use "panic-assist"), so ModuleName alone does not
        /// identify a flow; FlowName does.
        /// </summary>
        public static FlowType Aura => new FlowType { FlowName = "Registration", ModuleName = "aura", DisplayText = "GET STARTED" };
        public static FlowType CaptureMedicalDetailsFlow => new FlowType { FlowName = "CaptureMedicalDetailsFlow", ModuleName = "panic-assist", DisplayText = "GET STARTED" };
        public static FlowType PanicAssistanceMainMember => new FlowType { FlowName = "MainMemberRegistration", ModuleName = "panic-assist", DisplayText = "GET STARTED" };
        public static FlowType PanicAssistanceV2MainMember => new FlowType { FlowName = "V2MainMemberRegistration", ModuleName = "panic-assist", DisplayText = "GET STARTED" };
        public static FlowType PanicAssistanceSubscriptionRenewal => new FlowType { FlowName = "SubscriptionRenewal", ModuleName = "panic-assist", DisplayText = "GET STARTED" };
        /// <summary>
        /// This is the only flow whose DisplayText differs from "GET STARTED".
        /// </summary>
        public static FlowType PanicAssistanceInvitee => new FlowType { FlowName = "InviteeRegistration", ModuleName = "panic-assist", DisplayText = "USE MY INVITATION" };
        public static FlowType Geyser => new FlowType { FlowName = "GeyserClaimV2", ModuleName = "geyser", DisplayText = "GET STARTED" };
        public static FlowType WindscreenClaim => new FlowType { FlowName = "WindscreenClaimV2", ModuleName = "windscreen", DisplayText = "GET STARTED" };
        public static FlowType GenericClaimIntroCapture => new FlowType { FlowName = "generic_claim_intro", ModuleName = "generic-claim", DisplayText = "GET STARTED" };
        public static FlowType GenericClaimCapture => new FlowType { FlowName = "generic_claim", ModuleName = "generic-claim", DisplayText = "GET STARTED" };
        public static FlowType GenericClaimCreateMessage => new FlowType { FlowName = "CreateMessageFlow", ModuleName = "generic-claim", DisplayText = "GET STARTED" };
        public static FlowType NoRiskClaimFlow => new FlowType { FlowName = "no_risk_claim_flow", ModuleName = "generic-claim", DisplayText = "GET STARTED" };
        public static FlowType WeatherBuildClaimCapture => new FlowType { FlowName = "building_weather", ModuleName = "generic-claim", DisplayText = "GET STARTED" };
        public static FlowType WeatherVehicleClaimCapture => new FlowType { FlowName = "vehicle_weather", ModuleName = "generic-claim", DisplayText = "GET STARTED" };
        public static FlowType ChangeRiskStartDate => new FlowType { FlowName = "change_start_date", ModuleName = "risk-update", DisplayText = "GET STARTED" };
        public static FlowType VehicleAccidentClaimCapture => new FlowType { FlowName = "vehicle_accident", ModuleName = "generic-claim", DisplayText = "GET STARTED" };
        public static FlowType PetRoutineCareClaimCapture => new FlowType { FlowName = "pet_routine_care", ModuleName = "generic-claim", DisplayText = "GET STARTED" };
    }
}
