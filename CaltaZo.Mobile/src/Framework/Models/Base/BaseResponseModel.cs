/*
 * Base shape of API responses: JSON "Success" maps to Successfull and "Error" to Error.
 */
using Newtonsoft.Json;
using CaltaZo.Mobile.Framework.Interfaces.Model;
using System.Net;

namespace CaltaZo.Mobile.Framework.Models.Base
{
    /// <summary>
    /// Unattributed properties are skipped by opt-in JSON serialization, so the status flags are
    /// set only in code.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class BaseResponseModel : IBaseResponseModel
    {
        [JsonProperty("Success")]
        public bool Successfull { get; set; }

        [JsonProperty("Error")]
        public Error Error { get; set; }

        public bool IsValidationError { get; set; }
        public HttpStatusCode HttpStatusCode { get; set; }
        public bool IsAuthorizationError { get; set; }
        public bool IsAuthenticationError { get; set; }
    }
}
