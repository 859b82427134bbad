using System;

namespace CaltaZo.Mobile.Services.Api.Registration
{
    /// <summary>
    /// Represents a payload for the ResendOtpAspNetCore endpoint.
    /// </summary>
    /// <see cref="RegistrationApi.ResendOtp(RegisterClientResendOtpRequest)" />
    /// <seealso cref="RegisterClientResendOtpRequest" />
    public class RegisterClientResendOtpRequest
    {
        /// <summary>
        /// The same account id from RegisterClientResponse, so the server can send a new PIN for
        /// it.
        /// </summary>
        public Guid AccountId { get; set; }
    }
}
