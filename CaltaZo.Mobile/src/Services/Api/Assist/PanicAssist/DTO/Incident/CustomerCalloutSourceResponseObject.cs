/*
 * Describes a callout source: its client ids, owning supplier and partner, whether verification is
 * required, a terms URL and a WhatsApp number. Every field is nullable or a string.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CustomerCalloutSourceResponseObject
    {
        public int? Id { get; set; }
        public string Description { get; set; }
        public string CreatedAt { get; set; }
        public string UpdatedAt { get; set; }
        public string Auth0ClientId { get; set; }
        public string IntegrationAuth0ClientId { get; set; }
        public int? SupplierId { get; set; }
        public int? PartnerId { get; set; }
        public bool? VerificationRequired { get; set; }
        public string TermsAndConditionsUrl { get; set; }
        public string WhatsAppNumber { get; set; }
    }
}
