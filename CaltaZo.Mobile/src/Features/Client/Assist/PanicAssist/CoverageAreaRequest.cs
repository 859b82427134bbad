/*
 * Carries a longitude and latitude pair, serialized to JSON under lowercase keys.
 */
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    public class CoverageAreaRequest
    {
        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        [JsonProperty("latitude")]
        public double Latitude { get; set; }
    }
}
