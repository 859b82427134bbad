/*
 * Fetches Panic Assist client settings from "panic-assist/client-settings" through the
 * authenticated base service and keeps them for the life of this instance.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public class PanicAssistService : AuthenticatedHttpService, IPanicAssistService
    {
        private PanicAssistanceClientSettings _panicAssistanceClientSettings;

        public PanicAssistService(IAuthProvider authProvider) : base(authProvider)
        {
        }

        public async Task<PanicAssistanceClientSettings> GetClientSettings()
        {
            // A null result is not kept, so the next call requests again.
            if (_panicAssistanceClientSettings == null)
            {
                _panicAssistanceClientSettings = await GetAsync<PanicAssistanceClientSettings>("panic-assist/client-settings");
            }
            
            return _panicAssistanceClientSettings;
        }
    }
}
