using System;
using System.Collections.Generic;
using System.Linq;

namespace CaltaZo.Mobile.Features.BarcodeScanner
{
    /// <summary>
    /// Reads the text of a vehicle licence disc barcode: '%'-separated fields, with the
    /// registration number, VIN and engine number at fixed positions (6, 12 and 13, counting the
    /// empty value before the first '%' as 0; make, model and colour lie between, at 9, 10 and 11).
    /// Each line of the scan is one disc.
    /// </summary>
    public static class MasterLicenseLookup
    {
        private const int RegistrationNumberField = 6;
        private const int VinField = 12;
        private const int EngineNumberField = 13;

        /// <summary>
        /// The alternative mode also accepts '|' as a separator and fields padded with spaces.
        /// A line with too few fields gives no licence.
        /// </summary>
        public static List<LicenceDisc> GetLicenses(string scan, bool alternativeMode = false)
        {
            var licences = new List<LicenceDisc>();
            if (string.IsNullOrWhiteSpace(scan))
            {
                return licences;
            }

            var separators = alternativeMode ? new[] { '%', '|' } : new[] { '%' };

            foreach (var line in scan.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var fields = line.Split(separators);
                if (alternativeMode)
                {
                    fields = fields.Select(x => x.Trim()).ToArray();
                }

                if (fields.Length <= EngineNumberField)
                {
                    continue;
                }

                licences.Add(new LicenceDisc
                {
                    RegistrationNumber = fields[RegistrationNumberField],
                    VIN = fields[VinField],
                    EngineNr = fields[EngineNumberField]
                });
            }

            return licences;
        }
    }

    public class LicenceDisc
    {
        public string RegistrationNumber { get; set; }
        public string VIN { get; set; }
        public string EngineNr { get; set; }
    }

    public static class TextPrepping
    {
        /// <summary>
        /// Upper case without spaces, e.g. " ca 123-456 " gives "CA123-456"; null gives an empty
        /// string.
        /// </summary>
        public static string NormalizeString(string text)
        {
            return string.IsNullOrWhiteSpace(text)
                ? string.Empty
                : new string(text.Where(c => !char.IsWhiteSpace(c)).ToArray()).ToUpperInvariant();
        }
    }
}
