/*
 * Constant validation messages for sign-up, one for mismatched passwords and one for a missing
 * password.
 */
namespace CaltaZo.Mobile.Features.Signup
{
    public static class SignUpErrorMessages
    {
        public const string PasswordMatchError = "Password and Confirm password do not match";
        public const string PasswordRequired = "Password is required";
    }
}
