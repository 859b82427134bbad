/*
 * Country dialling codes used as mobile number prefixes.
 */
namespace CaltaZo.Mobile.Services.Contacts
{
    public enum MobilePrefixEnum
    {
        SA = 27,
        Namibia = 264
    }
}
