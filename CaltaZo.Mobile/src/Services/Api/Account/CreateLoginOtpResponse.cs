/*
 * Login OTP answer: the PIN id for later verification and a list of contacts, each with a channel.
 */
using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class CreateLoginOtpResponse
    {
        public Guid PinId { get; set; }
        public IEnumerable<CreateOtpContact> Contacts { get; set; }
    }
}
