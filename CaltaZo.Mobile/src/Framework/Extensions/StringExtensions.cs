using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CaltaZo.Mobile.Framework.Localization.Resx;

namespace CaltaZo.Mobile.Framework.Extensions
{
    /// <summary>
    /// String helpers in this class mostly return null (or false) for null, empty or
    /// whitespace-only input rather than throwing, so callers must check for null.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Uppercases the first character and every character after whitespace, lowercases the
        /// rest; for example "jOHN smith" becomes "John Smith".
        /// </summary>
        public static string ToTitleCase(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            var buffer = new StringBuilder(value);
            buffer[0] = char.ToUpper(buffer[0]);

            for (var i = 1; i < buffer.Length; i++)
            {
                if (char.IsWhiteSpace(buffer[i - 1]))
                {
                    buffer[i] = char.ToUpper(buffer[i]);
                }
                else
                {
                    buffer[i] = char.ToLower(buffer[i]);
                }
            }

            return buffer.ToString();
        }

        /// <summary>
        /// Splits from the start into chunks of partLength, the last one shorter; for example
        /// "ABCDEFG" with 3 gives "ABC", "DEF", "G". A partLength of zero or less never ends the
        /// loop.
        /// </summary>
        public static List<string> SplitIntoParts(this string input, int partLength)
        {
            if (string.IsNullOrEmpty(input))
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(input))
            {
                return null;
            }

            var result = new List<string>();
            var cnt = 0;
            for (var i = input.Length; i > 0; i -= partLength)
            {
                var length = i >= partLength ? partLength : i;

                var part = input.Substring(cnt * partLength, length);
                result.Add(part);
                cnt++;
            }

            return result;
        }

        public static bool IsNumeric(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            // Invariant culture with NumberStyles.Any, so "1,000.5", "-3" and "1e5" all count as
            // numeric, not only plain digit strings.
            return double.TryParse(value, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out _);
        }

        public static string GetNumbers(this string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(input))
            {
                return null;
            }

            return new string(input.ToCharArray().Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// Returns null, not the whole string, when the string is shorter than the requested
        /// length.
        /// </summary>
        public static string Right(this string str, int length)
        {
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(str))
            {
                return null;
            }

            if (str.Length < length)
            {
                return null;
            }

            return str.Substring(str.Length - length, length);
        }

        /// <summary>
        /// One byte per char; anything above 127 becomes '?', so the output length always equals
        /// the input length.
        /// </summary>
        public static byte[] StringToAscii(this string stringValue)
        {
            var buffer = new byte[stringValue.Length];
            for (var i = 0; i < stringValue.Length; i++)
            {
                var ch = stringValue[i];
                if (ch <= 127)
                {
                    buffer[i] = (byte) ch;
                }
                else
                {
                    buffer[i] = (byte) '?';
                }
            }

            return buffer;
        }

        public static string PurgeUriParam(this string param)
        {
            if (string.IsNullOrEmpty(param))
            {
                return string.Empty;
            }

            if (string.IsNullOrWhiteSpace(param))
            {
                return string.Empty;
            }

            // The ampersand is replaced first, so the "%3F" and "%3D" inserted afterwards are not
            // touched by it.
            if (param.IndexOf("&", StringComparison.Ordinal) != -1)
            {
                param = param.Replace("&", "%26amp;");
            }

            if (param.IndexOf("?", StringComparison.Ordinal) != -1)
            {
                param = param.Replace("?", "%3F");
            }

            if (param.IndexOf("=", StringComparison.Ordinal) != -1)
            {
                param = param.Replace("=", "%3D");
            }

            return param;
        }

        public static bool ContainsAny(this string haystack, params string[] needles)
        {
            // Matching is ordinal and case-sensitive; any empty needle matches every non-empty
            // haystack.
            return !string.IsNullOrEmpty(haystack) && needles.Any(haystack.Contains);
        }

        public static bool IsStringBoolAndTrue(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            if (bool.TryParse(value, out bool check))
            {
                return check;
            }
            return false;
        }

        public static bool IsValidEmail(this string email)
        {
            if (string.IsNullOrEmpty(email))
            {
                return false;
            }

            // Local part is either quoted or dot-separated without leading, trailing or doubled
            // dots; the domain must end in a dot and a letters-only suffix of at least two
            // characters.
            const string pattern =
                @"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|" +
                @"([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$";
            return Regex.IsMatch(email, pattern, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Checks a 13-digit number with a checksum on the last digit; non-digit text is rejected
        /// before any digit is read.
        /// </summary>
        public static bool IsValidIdentificationNumber(this string idNumber)
        {
            if (string.IsNullOrWhiteSpace(idNumber) || idNumber.Length != 13 || !IsNumeric(idNumber))
            {
                return false;
            }
            // Digits at positions 0, 2, 4, 6, 8 and 10 are summed as they are.
            var evenDigits = Convert.ToInt32(idNumber[0].ToString()) +
                             Convert.ToInt32(idNumber[2].ToString()) +
                             Convert.ToInt32(idNumber[4].ToString()) +
                             Convert.ToInt32(idNumber[6].ToString()) +
                             Convert.ToInt32(idNumber[8].ToString()) +
                             Convert.ToInt32(idNumber[10].ToString());

            // Digits at positions 1, 3, 5, 7, 9 and 11 are joined into one six-digit number and
            // doubled; for example "123456" gives 246912.
            var oddDigits = Convert.ToString(Convert.ToInt32(
                                idNumber[1].ToString() +
                                    idNumber[3] +
                                    idNumber[5] +
                                    idNumber[7] +
                                    idNumber[9] +
                                    idNumber[11]) *
                            2);

            // Digit sum of the doubled number; for 246912 this is 24.
            var totalOfOddDigits = 0;
            for (var i = 0; i < oddDigits.Length; i++)
            {
                totalOfOddDigits += Convert.ToInt32(oddDigits[i].ToString());
            }

            var totalOfEven = evenDigits + totalOfOddDigits;

            // Takes the second character of the total, which is the units digit only while the
            // total has two digits; a single-digit total throws here.
            var lastDigit = 10 - Convert.ToInt32(totalOfEven.ToString()[1].ToString());
            var validationDigit = Convert.ToInt32(idNumber[12].ToString());

            if (lastDigit == validationDigit)
            {
                return true;
            }
            // A units digit of 0 gives 10, which is matched against a check digit of 0.
            if (lastDigit >= 10)
            {
                lastDigit %= 10;
                if (lastDigit == validationDigit)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ordinal match; only the first occurrence is replaced, and text comes back unchanged when
        /// search is absent.
        /// </summary>
        public static string ReplaceFirst(this string text, string search, string replace)
        {
            var pos = text.IndexOf(search, StringComparison.Ordinal);

            return pos < 0 ? text : text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

        #region Param Parsers

        private static readonly char[] _invalidChars =
        {
            '#', '%', '&', '{', '}', '\\', '<', '>',
            '*', '?', '/', ' ', '$', '!', '\'', '"', ':', '@', '+', '`', '|', '='
        };

        public static string ToCamel(this string text)
        {
            // Strings already starting lowercase, or blank, are returned unchanged.
            if (string.IsNullOrWhiteSpace(text) || char.IsLower(text, 0))
            {
                return text;
            }

            return char.ToLowerInvariant(text[0]) + text.Substring(1);
        }

        /// <summary>
        ///     Return capitalized string
        /// </summary>
        public static string CapitalizeFirstLetter(this string text)
        {
            if (string.IsNullOrWhiteSpace(text) || char.IsUpper(text, 0))
            {
                return text;
            }

            return char.ToUpperInvariant(text[0]) + text.Substring(1);
        }

        #region Error Handlers

        /// <summary>
        ///     Utilized in validation tasks to ensure a message is always diplayed.
        /// </summary>
        public static string HandleErrorMessage(this string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }

            return BaseAppResources.MessageFatalError;
        }

        #endregion Error Handlers

        public static string SetToTitleCase(this string title)
        {
            if (string.IsNullOrEmpty(title))
            {
                return title;
            }
            // Uses the device's current culture, so results can differ by locale; words in all
            // capitals are left as they are.
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(title);
        }

        public static bool ContainsIgnoreCase(this string source, string toCheck)
        {
            if (string.IsNullOrEmpty(toCheck))
            {
                return false;
            }

            // A null or empty search term yields false, but a null source throws.
            return source.IndexOf(toCheck, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        ///     Transforms filename so that is path safe
        /// </summary>
        public static string PathSafe(this string filename)
        {
            // Removes characters rather than replacing them, so different names can end up the
            // same; space is among the removed characters.
            var hashSet = new HashSet<char>(_invalidChars);
            var sb = new StringBuilder(filename.Length);
            foreach (var c in filename.Where(c => !hashSet.Contains(c)))
            {
                sb.Append(c);
            }

            return sb.ToString();
        }

        #endregion
    }
}
