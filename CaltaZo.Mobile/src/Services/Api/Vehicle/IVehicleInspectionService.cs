/*
 * Refit client for vehicle inspections: fetch the inspection details, submit the completed
 * inspection, and upload supporting documents one file at a time.
 */
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models;
using CaltaZo.Mobile.Services.Api.Vehicle.Inspection;
using CaltaZo.Mobile.Services.Api.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Vehicle
{
    public interface IVehicleInspectionService
    {   
        [Get("/vehicle/vehicle-inspection")]
        Task<VehicleInspectionInformation> GetVehicleInspectionDetails();

        [Post("/vehicle/submit-inspection")]
        Task<bool> SubmitVehicleInspection(SubmitVehicleInspectionRequest request);

        /// <summary>
        /// Sent as multipart form data with the named boundary, so each string argument becomes a
        /// form part next to the single file.
        /// </summary>
        [Post("/vehicle/upload-inspection-documents")]
        [Multipart("---InspectionBoundary")]
        Task UploadInspectionDocuments(string referenceNumber, string documentDescription, string timeStamp, string documentFilename, string latitude, string longitude, StreamPart FileUpload);
    }
}
