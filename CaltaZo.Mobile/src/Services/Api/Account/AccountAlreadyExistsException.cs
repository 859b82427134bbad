/*
 * AccountService.ChangeUsername throws this when the server answers 409 Conflict.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class AccountAlreadyExistsException : Exception
    {
    }
}
