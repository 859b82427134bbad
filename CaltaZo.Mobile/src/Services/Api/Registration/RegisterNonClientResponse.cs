/*
 * Holds the new account id, the PIN id of the sent OTP and the contacts it was sent to.
 */
using CaltaZo.Mobile.Services.Api.Account;
using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Registration
{
    public class RegisterNonClientResponse
    {
        public Guid AccountId { get; set; }

        public Guid PinId { get; set; }

        public List<CreateOtpContact> Contacts { get; set; }
    }
}
