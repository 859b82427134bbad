/*
 * Request that pairs a customer detail key with a PIN id and its verification code.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class LinkAsClientRequest
    {
        public Guid PinId { get; set; }
        public string CustomerDetailKey { get; set; }
        public string VerificationCode { get; set; }
    }
}
