/*
 * Refit client for the vehicle assessment calls: start one for a claim, submit it, read it back,
 * and upload its photos, with each attribute fixing the HTTP verb and path.
 */
using Newtonsoft.Json;
using CaltaZo.Mobile.Services.Api.VetVisits;
using CaltaZo.Mobile.Services.Vehicle.DigitalAssessment;
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Vehicle.Assessment
{
    public interface IDigitalVehicleAssessment
    {
        [Post("/vehicle/start/assessment/{claimNumber}")]
        Task StartAssessment(string claimNumber, [Body] StartAssessmentRequest request);

        [Post("/vehicle/complete/assessment")]
        Task SubmitAssessment([Body] SubmitAssessmentRequest request);

        /// <summary>
        /// Neither argument appears in the path, so Refit sends both as query string values.
        /// </summary>
        [Get("/vehicle/vehicle-assessment")]
        Task<Services.Vehicle.DigitalAssessment.Assessment> GetVehicleAssessment(string claimNumber, string riskKey);

        [Multipart("--TheIceWallAntarctica--")]
        [Post("/vehicle/vehicle-assessment/photos/{claimNumber}")]
        Task<ApiResponse<object>> PostVehiclePhotos(string claimNumber, string Latitude, string Longitude, List<string> categories, List<StreamPart> photos);
    }
}
