/*
 * Holds the collection dates returned for a policy, kept as strings.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Documents
{
    public class GetDateRangeResponse
    {
        public List<string> CollectionDates { get; set; }
    }
}
