/*
 * AccountService.ResetPassword throws this when the server answers 404 Not Found.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class AccountNotFoundException : Exception
    {
    }
}
