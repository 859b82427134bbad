/*
 * Fetches windscreen lookups over the authenticated HTTP base and caches the result in
 * WindscreenLookups.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Windscreen;

public class WindscreenService : AuthenticatedHttpService, IWindscreenService
{
    public WindscreenLookupsResult WindscreenLookups { get; private set; }

    public WindscreenService(IAuthProvider authProvider) : base(authProvider)
    {
    }

    public async Task<WindscreenLookupsResult> GetWindscreenLookupsAsync()
    {
        // A null result, or a call that throws, leaves nothing cached, so the next call requests
        // again.
        return WindscreenLookups ?? (WindscreenLookups = await GetAsync<WindscreenLookupsResult>("claims/windscreen/lookups/generic"));
    }
}
