/*
 * Posts an OTP request to the authenticated "otp/create" endpoint and returns the parsed reply.
 */
using System.Net;
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.Api.Account;

namespace CaltaZo.Mobile.Services.Api.OTP
{
    public class OtpService : AuthenticatedHttpService
    {
        public OtpService(IAuthProvider authProvider) : base(authProvider)
        {
        }
        
        public virtual async Task<CreateOtpResponse> CreateOtp(CreateOtpRequest request)
        {
 
            // The callback receives the status code and the body. A 404 becomes an
            // AccountNotFoundException, and the callback does nothing for any other code.
            var response = await PostAsync<CreateOtpResponse>("otp/create", request, (statusCode, body) =>
            {
                if (statusCode == HttpStatusCode.NotFound)
                {
                    throw new AccountNotFoundException();
                }
            });

            return response;
        }

      
    }
}
