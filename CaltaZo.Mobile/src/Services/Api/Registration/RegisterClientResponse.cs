using CaltaZo.Mobile.Services.Api.Account;
using System;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Registration
{
    /// <summary>
    /// Represents a response from the register client endpoint.
    /// </summary>
    public class RegisterClientResponse
    {
        /// <summary>
        /// PinId must go back with the code on confirm; Contacts lists where the PIN was sent.
        /// </summary>
        public Guid AccountId { get; set; }

        public Guid PinId { get; set; }

        public List<CreateOtpContact> Contacts { get; set; }
    }
}
