/*
 * Request to check a PIN code, keyed by identity number rather than a customer detail key.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class VerifyStratosClientOtpRequest
    {
        public Guid PinId { get; set; }
        public string IdentityNumber { get; set; }
        public string VerificationCode { get; set; }
    }
}
