using System.Net;
using CaltaZo.Mobile.Services.Api.Account;
using Newtonsoft.Json;
using Refit;

namespace CaltaZo.Mobile.Framework.Extensions
{
    public static class ApiExceptionExtensions
    {
        /// <summary>
        /// A 403 whose body is a logon failure for bad credentials.
        /// </summary>
        public static bool IsWrongPasswordError(this ApiException apiException)
        {
            if (apiException?.StatusCode != HttpStatusCode.Forbidden || string.IsNullOrEmpty(apiException.Content))
            {
                return false;
            }

            try
            {
                return JsonConvert.DeserializeObject<LogonFailureResponse>(apiException.Content)?.Reason == LogonFailureReason.BadCredentials;
            }
            catch (JsonException)
            {
                return false;
            }
        }
    }
}
