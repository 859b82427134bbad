/*
 * PIN confirmation calls throw this when the server answers 410 Gone.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class PinExpiredException : Exception
    {
    }
}
