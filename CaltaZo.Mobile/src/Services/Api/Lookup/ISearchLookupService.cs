/*
 * Takes a URL, a query and a Type and returns an untyped list of objects.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Lookup
{
    public interface ISearchLookupService
    {
        Task<List<object>> Get(string url, string query, Type resultant);
    }
}
