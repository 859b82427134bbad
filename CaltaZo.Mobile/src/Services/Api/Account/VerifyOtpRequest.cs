/*
 * Base body for checking a one-time PIN: the code and the PIN id it belongs to.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class VerifyOtpRequest
    {
        public string VerificationCode { get; set; }
        public Guid PinId { get; set; }
    }
}
