/*
 * Error object nested in API responses, mapping the JSON Code, Message and ErrorData fields.
 */
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Framework.Models.Base
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Error
    {
        [JsonProperty("Code")]
        public int Code { get; set; }

        [JsonProperty("Message")]
        public string Message { get; set; }

        [JsonProperty("ErrorData")]
        public ErrorData ErrorData { get; set; }
    }
}
