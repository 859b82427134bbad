/*
 * How often a payment recurs. Monthly is 0, so it is the default.
 */
namespace CaltaZo.Mobile.Services.Api.Policy
{
    public enum PaymentFrequency
    {
        Monthly,
        Anually,
        OnceOff
    }
}
