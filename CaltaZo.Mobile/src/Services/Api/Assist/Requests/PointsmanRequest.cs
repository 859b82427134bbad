namespace CaltaZo.Mobile.Services.Api.Assist.Requests
{
    /// <summary>
    /// Where the pointsman is needed.
    /// </summary>
    public class PointsmanRequest
    {
        public PointsmanRequest()
        {
        }

        public PointsmanRequest(double latitude, double longitude, double? accuracy)
        {
            Latitude = latitude;
            Longitude = longitude;
            Accuracy = accuracy;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Accuracy { get; set; }
    }
}
