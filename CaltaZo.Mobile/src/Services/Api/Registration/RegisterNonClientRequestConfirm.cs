/*
 * Adds the account id, PIN id and entered code to the non-client payload so the OTP can be
 * confirmed.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Registration
{
    public class RegisterNonClientRequestConfirm : RegisterNonClientRequest
    {
        public Guid AccountId { get; set; }

        public Guid PinId { get; set; }

        public string VerificationCode { get; set; }
    }
}
