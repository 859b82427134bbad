/*
 * Formats collection days as English ordinals, optionally followed by an abbreviated month, and
 * reads the day number back out of such text.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace CaltaZo.Mobile.Helpers
{
    public static class StringFormattingHelpers
    {
        public static string GetNextCollectionDate(this int nextCollectionDay)
        {
            // Accepts 0 to 31. 0 gives an empty string; anything outside the range throws
            // ArgumentOutOfRangeException.
            if (nextCollectionDay < 0 || nextCollectionDay > 31) throw new ArgumentOutOfRangeException();

            var labelText = string.Empty;

            switch (nextCollectionDay)
            {
                case 1:
                case 21:
                case 31:
                    labelText = "st";
                    break;
                case 2:
                case 22:
                    labelText = "nd";
                    break;
                case 0:
                    return string.Empty;
                case 3:
                case 23:
                    labelText = "rd";
                    break;
                // 11, 12 and 13 land here and give "11th", "12th" and "13th", as do all other
                // unlisted days.
                default:
                    labelText = "th";
                    break;
            }

            return nextCollectionDay + labelText;
        }

        public static string GetNextCollectionDate(int nextCollectionDay, string nextCollectionMonth)
        {
            var day = GetNextCollectionDate(nextCollectionDay);

            if (string.IsNullOrEmpty(nextCollectionMonth))
            {
                return day;
            }
            // The month must be a full English month name, parsed with the invariant culture. Day
            // 3 with "March" yields "3rd of Mar". An unparseable name throws FormatException.
            var monthName = DateTime.ParseExact(nextCollectionMonth, "MMMM", CultureInfo.InvariantCulture);
            return day + " of " + monthName.ToString("MMM", CultureInfo.InvariantCulture);
        }

        public static int OrdinalNumbersRemover(this string nextCollectionDay)
        {
            // Takes the first run of digits, so "21st" gives 21. Blank input gives 0, and text
            // without digits makes Convert.ToInt32 throw FormatException.
            return string.IsNullOrWhiteSpace(nextCollectionDay)
                ? default
                : Convert.ToInt32(Regex.Match(nextCollectionDay, @"\d+").Value);
        }
    }
}
