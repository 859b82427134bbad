/*
 * Hides most characters of contact details for display, using asterisks; both methods return null
 * for null input.
 */
using System.Text.RegularExpressions;

namespace CaltaZo.Mobile.Helpers
{
    public class FieldMasker
    {
        public static string MaskEmail(string email)
        {
            if (email == null) return null;

            return Regex.Replace(email,
                @"(?<=[\w]{1})[\w-\._\+%]*(?=[\w]{1}@)",
                m => new string('*', m.Length));
        }

        public static string MaskPhoneNumber(string phoneNumber)
        {
            if (phoneNumber == null) return null;

            // Numbers of three or fewer characters are fully hidden. Longer ones show only the
            // last two, so "1234567890" becomes "********90".
            if (phoneNumber.Length <= 3)
                return new string('*', phoneNumber.Length);

            const int lengthToUnmask = 2;
            return new string('*', phoneNumber.Length - lengthToUnmask) +
                   phoneNumber.Substring(phoneNumber.Length - lengthToUnmask);
        }
    }
}
