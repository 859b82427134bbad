/*
 * Runs a query against an endpoint the caller chooses and converts each returned item to a type
 * supplied at runtime.
 */
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Lookup
{
    public class SearchLookupService : AuthenticatedHttpService, ISearchLookupService
    {
        public SearchLookupService(IAuthProvider authProvider)
            : base(authProvider)
        {

        }

        public async Task<List<object>> Get(string url, string query, Type resultant)
        {
            var result = await GetAsync<List<object>>($"{url}?{query}");
            try
            {
                // Each element is turned back into text and re-read as the resultant type, which
                // works only if ToString yields JSON. A JsonReaderException is logged and gives an
                // empty list rather than a partial one.
                return result.Select(o => JsonConvert.DeserializeObject(o.ToString(), resultant)).ToList();
            }
            catch (JsonReaderException e)
            {
                Log.Error(e, "Could not deserialize {Result} to {Type}", result, resultant);
                return new List<object>();
            }
        }
    }
}
