// Stand-in for ZXing.Mobile.MobileBarcodeScanningOptions (ZXing.Net.Mobile): what the scanner looks for.
using System.Collections.Generic;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        /// <summary>A new set of options each time, looking for every format.</summary>
        public static MobileBarcodeScanningOptions Default => new MobileBarcodeScanningOptions();

        /// <summary>The formats to look for; empty means every format.</summary>
        public IEnumerable<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();
    }
}
