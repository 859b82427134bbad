namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident
{
    /// <summary>
    /// A damaged part of the vehicle by its code, or "ALL ROUND" or "OTHER".
    /// </summary>
    public class VehicleAccidentDamageCode
    {
        public string Code { get; set; }
    }
}
