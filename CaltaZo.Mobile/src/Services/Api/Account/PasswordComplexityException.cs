/*
 * ChangePassword and ResetPassword throw this on 412 Precondition Failed.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Account
{
    public class PasswordComplexityException : Exception
    {
    }
}
