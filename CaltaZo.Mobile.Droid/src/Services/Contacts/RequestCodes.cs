/*
 * Holds the fixed request code that identifies contact picker requests.
 */
namespace CaltaZo.Mobile.Droid.Services.Contacts
{
    public struct RequestCodes
    {
        public const int ContactPicker = 101;
    }
}
