/*
 * Kinds of sign-up detail to confirm: email, cell number or name.
 */
namespace CaltaZo.Mobile.Features.Signup
{
    public enum SignupConfirmationType
    {
        Email,
        CellNumber,
        Name
    }
}
