/*
 * ChangePassword throws this when the server answers 403 Forbidden.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class IncorrectPasswordException : Exception
    {
        public IncorrectPasswordException()
        {
        }
    }
}
