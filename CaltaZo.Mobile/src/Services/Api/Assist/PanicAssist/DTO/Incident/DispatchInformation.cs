/*
 * Dispatch progress for a callout: three stage timestamps as strings, plus responder, supplier,
 * ETA and route objects, any of which may be null.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class DispatchInformation
    {
        public string ResponderDispatchedAt { get; set; }

        public string ResponderArrivedAt { get; set; }

        public string ResponderCompletedAt { get; set; }

        public Responder Responder { get; set; }

        public Supplier Supplier { get; set; }

        public CalloutResponseEta CalloutResponseEta { get; set; }

        public ResponderRoute ResponderRoute { get; set; }
    }
}
