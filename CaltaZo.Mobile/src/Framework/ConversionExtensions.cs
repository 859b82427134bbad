using System.Globalization;
using CaltaZo.Mobile.Framework.Localization.Resx;

namespace CaltaZo.Mobile
{
    public static class ConversionExtensions
    {
        /// <summary>
        /// A policy or risk key holding the Namibian policy code ("ON") is Namibian; null is not.
        /// </summary>
        public static bool IsNamibianPolicy(this string riskKey)
        {
            return !string.IsNullOrEmpty(riskKey) && riskKey.Contains(BaseAppResources.NamPolicyCode);
        }

        /// <summary>
        /// The amount as currency text with thousands separators, e.g. 1234.5 gives "R 1,234.50".
        /// </summary>
        public static string ToFormattedCurrency(this decimal amount, int decimals = 2)
        {
            return ToFormattedCurrency(amount, null, decimals);
        }

        /// <summary>
        /// As above, in the currency of the policy's country: "N$" for a Namibian policy number,
        /// otherwise "R".
        /// </summary>
        public static string ToFormattedCurrency(this decimal amount, string policyNumber, int decimals = 2)
        {
            var symbol = policyNumber.IsNamibianPolicy() ? "N$" : "R";
            return $"{symbol} {amount.ToString("N" + decimals, CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// No amount gives an empty string.
        /// </summary>
        public static string ToFormattedCurrency(this decimal? amount, int decimals = 2)
        {
            return amount.HasValue ? amount.Value.ToFormattedCurrency(decimals) : string.Empty;
        }

        public static string ToFormattedCurrency(this decimal? amount, string policyNumber, int decimals = 2)
        {
            return amount.HasValue ? amount.Value.ToFormattedCurrency(policyNumber, decimals) : string.Empty;
        }
    }
}
