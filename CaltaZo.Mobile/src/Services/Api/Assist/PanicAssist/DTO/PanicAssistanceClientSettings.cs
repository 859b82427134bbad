/*
 * Client settings read from JSON: an invitee limit with its description, an annual amount and two
 * URLs.
 */
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class PanicAssistanceClientSettings
    {
        [JsonProperty("maximumInviteesAllowedDescription")]
        public string MaximumInviteesAllowedDescription { get; set; }

        [JsonProperty("maximumInviteesAllowed")]
        public int MaximumInviteesAllowed { get; set; }

        [JsonProperty("annualSubscriptionAmount")]
        public decimal AnnualSubscriptionAmount { get; set; }

        /// <summary>
        /// These two keys are PascalCase while the keys above are camelCase; each attribute fixes
        /// its key exactly as written.
        /// </summary>
        [JsonProperty("YoutubeLinkUrl")]
        public string YoutubeLinkUrl { get; set; }

        [JsonProperty("TermsAndConditionsUrl")]
        public string TermsAndConditionsUrl { get; set; }
    }
}
