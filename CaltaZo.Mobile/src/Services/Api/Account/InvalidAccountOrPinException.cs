/*
 * RequestPin and every PIN confirmation throw this on 404, and so does the scripted service.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class InvalidAccountOrPinException : Exception
    {
    }
}
