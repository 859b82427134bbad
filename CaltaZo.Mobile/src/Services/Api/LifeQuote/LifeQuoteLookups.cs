/*
 * Static lookup tables that pair the codes LifeQuoteRequest uses with display text or wire codes.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.LifeQuote
{
    public static class LifeQuoteLookups
    {
        /// <summary>
        /// Keys 1 to 8 rank education from lowest to highest and are ints, the same type as
        /// HighestEducationLevel.
        /// </summary>
        public static IDictionary<int, string> Education { get; } = new Dictionary<int, string>
        {
            {1, "Less than matric"},
            {2, "Matric"},
            {3, "Two year certification"},
            {4, "Three year diploma"},
            {5, "University degree"},
            {6, "Honours degree"},
            {7, "Masters degree"},
            {8, "Doctorate degree" },
        };

        public static IDictionary<string, string> Gender { get; } = new Dictionary<string, string>
        {
            {"M", "Male"},
            {"F", "Female"},
        };

        /// <summary>
        /// Turns a yes/no smoker answer into the string code the request sends, so true gives "SM".
        /// </summary>
        public static IDictionary<bool, string> SmokingStatus { get; } = new Dictionary<bool, string>
        {
            {true, "SM" },
            {false, "NS" }
        };
    }
}
