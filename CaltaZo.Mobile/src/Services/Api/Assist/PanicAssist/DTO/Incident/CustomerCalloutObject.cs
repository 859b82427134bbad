/*
 * Callout request body: a location plus an optional classification, response type and test flag,
 * each null when unset.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CustomerCalloutObject
    {
        public CalloutLocationObject Location { get; set; }

        public int? CalloutClassificationId { get; set; }

        public int? ResponseTypeId { get; set; }

        public bool? InternalTest { get; set; }
    }
}
