/*
 * Extends TokenResponse, so it carries every token and profile field plus source feature, context,
 * device type and payload strings.
 */
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class EmbeddedUploadData : TokenResponse
    {
        public string SourceFeature { get; set; }
        public string SourceContext { get; set; }
        public string DeviceType { get; set; }
        public string PortalDriveInCenterPayload { get; set; }
    }


}
