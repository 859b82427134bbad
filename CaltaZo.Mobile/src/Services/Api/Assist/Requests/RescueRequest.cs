namespace CaltaZo.Mobile.Services.Api.Assist.Requests
{
    /// <summary>
    /// A roadside, towing or home rescue; the type and sub type come from the assist tile, and the
    /// location may be unknown.
    /// </summary>
    public class RescueRequest
    {
        public RescueRequest()
        {
        }

        public RescueRequest(string assistanceType, string assistanceSubType, double? latitude, double? longitude, double? accuracy)
        {
            AssistanceType = assistanceType;
            AssistanceSubType = assistanceSubType;
            Latitude = latitude;
            Longitude = longitude;
            Accuracy = accuracy;
        }

        public string AssistanceType { get; set; }
        public string AssistanceSubType { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public double? Accuracy { get; set; }
    }
}
