/*
 * Document send kinds, each tagged with the Name string that EnumDescription exposes.
 */
using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Features.Client.Documents
{
    public enum DocumentSendType
    {
        [EnumDescription(Name = "FAC")]
        FAC,
        [EnumDescription(Name = "FAC01")]
        FAC01,
        [EnumDescription(Name = "CONFIRMCOVER")]
        CONFIRMCOVER,
        /// <summary>
        /// The Name here is "TAXINVOICE", not the member name, so code reading Name gets that
        /// string.
        /// </summary>
        [EnumDescription(Name = "TAXINVOICE")]
        PROOFOFPAYMENT,
    }
}
