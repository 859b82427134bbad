/*
 * Change request types as returned by the server, each with a title, a description, an item code
 * and the risks it applies to.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Leads
{
    public class GetChangeRequestTypeMapped
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string ItemCode { get; set; }
        public IList<string> AssociatedRisk { get; set; }
    }

    public sealed class GetChangeRequestTypesParameterMappedResult
    {
        public IList<GetChangeRequestTypeMapped> ChangeTypes { get; set; }
    }
}
