/*
 * Extra error details read from a response's ErrorData object; only the four attributed properties
 * are mapped.
 */
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Framework.Models.Base
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ErrorData
    {
        [JsonProperty("IdentityKey")]
        public string IdentityKey { get; set; }

        [JsonProperty("PinKey")]
        public string PinKey { get; set; }

        /// <summary>
        /// Stays false when the JSON omits the field.
        /// </summary>
        [JsonProperty("EmailVerified")]
        public bool EmailVerified { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }
    }
}
