namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class Coordinate
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
