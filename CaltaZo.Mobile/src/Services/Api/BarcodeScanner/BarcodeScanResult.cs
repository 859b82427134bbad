namespace CaltaZo.Mobile.Services.Api.BarcodeScanner
{
    /// <summary>
    /// The decoded licence disc (null when nothing could be read) and whether it differs from
    /// the vehicle on the policy.
    /// </summary>
    public class BarcodeScanResult
    {
        public string Value { get; set; }
        public bool HasDiscrepency { get; set; }
    }
}
