/*
 * Carries only the account id whose one-time PIN is resent.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Registration
{
    public class RegisterNonClientResendOtpRequest
    {
        public Guid AccountId { get; set; }
    }
}
