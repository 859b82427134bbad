/*
 * Refit multipart POST that sends an image stream and a combined policy number and risk key, under
 * the part names set by AliasAs, and returns a scan result.
 */
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.BarcodeScanner
{
    public interface IBarcodeScannerApiClient
    {
        [Post("/barcode-scanner/scan-and-validate")]
        [Multipart("----MyGreatBoundary")]
        Task<BarcodeScanResult> ScanAsync(
          [AliasAs("potentialImage")] StreamPart potentialImage,
          [AliasAs("policyNumberAndRiskKey")] string policyNumberAndRiskKey);
    }
}
