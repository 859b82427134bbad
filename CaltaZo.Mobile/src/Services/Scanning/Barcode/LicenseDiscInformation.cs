/*
 * Splits a license disc barcode string on '%' into read-only vehicle fields taken from segments 5
 * to 14. Segments 0 to 4 are not kept.
 */
using System;

namespace CaltaZo.Mobile.Services.Scanning.Barcode
{
    public class LicenseDiscInformation
    {
        public string ScanString { get; }
        public string LicenseNumber { get; }
        public string LicenseDiscNumber { get; }
        public string RegistrationNumber { get; }
        public string Description { get; }
        public string Manufacturer { get; }
        public string Colour { get; }
        public string VinNumber { get; }
        public string Model { get; }
        public string EngineNumber { get; }
        public string ExpiryDate { get; }

        private LicenseDiscInformation()
        {
        }

        public LicenseDiscInformation(string scanString)
        {
            // An empty string raises ArgumentNullException as well as null does.
            if (string.IsNullOrEmpty(scanString))
            {
                throw new ArgumentNullException(nameof(scanString));
            }

            // Strings shorter than 60 characters or without a '%' are rejected. A string that
            // passes this check but has fewer than 15 segments throws IndexOutOfRangeException in
            // the indexing below.
            if (scanString.Length < 60 || !scanString.Contains("%"))
            {
                throw new ArgumentException("scanString is not a valid vehicle license disk barcode.");
            }

            var values = scanString.Split('%');
            ScanString = scanString;
            LicenseDiscNumber = values[5];
            LicenseNumber = values[6];
            RegistrationNumber = values[7];
            Description = values[8];
            Manufacturer = values[9];
            Model = values[10];
            Colour = values[11];
            VinNumber = values[12];
            EngineNumber = values[13];
            ExpiryDate = values[14];
        }
    }
}
