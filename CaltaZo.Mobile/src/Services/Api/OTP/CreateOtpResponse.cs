/*
 * Returns the new PIN's identifier along with a list of contacts.
 */
using System;
using System.Collections.Generic;
using CaltaZo.Mobile.Services.Api.Account;

namespace CaltaZo.Mobile.Services.Api.OTP;

public class CreateOtpResponse
{
    public Guid PinId { get; set; }
    public IEnumerable<CreateOtpContact> Contacts { get; set; }
}
