/*
 * Responder shown in DispatchInformation: a call sign, vehicle details, a nested officer and a
 * ResponderLocation; the Id is nullable.
 */
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO
{
    public class Responder
    {
        public int? Id { get; set; }
        public string Callsign { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleColour { get; set; }
        public string VehicleLicensePlate { get; set; }
        public ResponseOfficer ResponseOfficer { get; set; }
        public ResponderLocation ResponderLocation { get; set; }
    }

    /// <summary>
    /// Nested under Responder.ResponseOfficer; both name strings may be null.
    /// </summary>
    public class ResponseOfficer
    {
        public string Name { get; set; }
        public string Suername { get; set; }
    }

}
