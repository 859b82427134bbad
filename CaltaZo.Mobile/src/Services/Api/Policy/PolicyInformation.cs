/*
 * Aggregates a client's policies, contacts, vehicles, documents, flags and banners into one
 * object. PolicyInformationRefreshedEvent is a Prism pub-sub event whose payload is a whole
 * PolicyInformation, so subscribers receive the complete set in one message.
 */
using System.Collections.Generic;
using Prism.Events;

namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class PolicyInformation
    {
        public IList<Policy> Policies { get; set; }
        public IList<PolicyContact> Contacts { get; set; }
        public IList<Vehicle> Vehicles { get; set; }
        public IList<DocumentType> Documents { get; set; }
        /// <summary>
        /// Non-nullable, so this reads 0 unless the response sets it.
        /// </summary>
        public int MaximumDocumentRecipients { get; set; }
        public bool SPConnectFlag { get; set; }
        public bool OpenClaimFlag { get; set; }
        /// <summary>
        /// Null unless the response includes a banners object.
        /// </summary>
        public Banners Banners { get; set; }
        /// <summary>
        /// The client's OUTthere travel cover, with the products bought under it.
        /// </summary>
        public OUTthere OutThere { get; set; }
    }
    
    public class PolicyInformationRefreshedEvent : PubSubEvent<PolicyInformation> { }
}
