/*
 * Claim message types from the lookup call. Each has display text, several codes tying it to
 * products and query subtypes, and a HideNamibia flag.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Lookup.Model
{
    public class MessageType
    {
        public string Title { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public string SummitCode { get; set; }
        public string ProductCode { get; set; }
        public string QuerySubType { get; set; }
        public bool HideNamibia { get; set; }
    }

    public class MessageTypes
    {
        public List<MessageType> ClaimMessageType { get; set; }
    }
}
