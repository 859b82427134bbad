/*
 * Refit client that fetches one risk's details by policy number and risk key. All ten methods call
 * the same route with the same api-version 2.0 header. They differ only in the type the response
 * is deserialized into, so the caller must pick the method that matches the risk's kind.
 */
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Policy
{
    public interface IRiskInformationService
    {
        /// <summary>
        /// The route is identical for every method, so the server receives the same request
        /// whichever one is called. The chosen return type only decides how the client maps the
        /// JSON, and with default serializer settings, properties absent from the response keep
        /// their default values.
        /// </summary>
        [Headers("api-version: 2.0")]
        [Get("/policy/risk/{policyNumber}/{riskKey}")]
        Task<VehicleInformation> GetVehicleInformation(string policyNumber, string riskKey);

        [Headers("api-version: 2.0")]
        [Get("/policy/risk/{policyNumber}/{riskKey}")]
        Task<MotorcycleInformation> GetMotorcycleInformation(string policyNumber, string riskKey);

        [Headers("api-version: 2.0")]
        [Get("/policy/risk/{policyNumber}/{riskKey}")]
        Task<BuildingInformation> GetBuildingInformation(string policyNumber, string riskKey);

        [Headers("api-version: 2.0")]
        [Get("/policy/risk/{policyNumber}/{riskKey}")]
        Task<CaravanInformation> GetCaravanInformation(string policyNumber, string riskKey);

        [Headers("api-version: 2.0")]
        [Get("/policy/risk/{policyNumber}/{riskKey}")]
        Task<ContentInformation> GetContentInformation(string policyNumber, string riskKey);

        [Headers("api-version: 2.0")]
        [Get("/policy/risk/{policyNumber}/{riskKey}")]
        Task<LadyAtOUTInformation> GetLadyAtOUTInformation(string policyNumber, string riskKey);

        [Headers("api-version: 2.0")]
        [Get("/policy/risk/{policyNumber}/{riskKey}")]
        Task<OTHInfo> GetOTHInformation(string policyNumber, string riskKey);

        [Headers("api-version: 2.0")]
        [Get("/policy/risk/{policyNumber}/{riskKey}")]
        Task<PersonalAccidentInformation> GetPersonalAccidentInformation(string policyNumber, string riskKey);

        [Headers("api-version: 2.0")]
        [Get("/policy/risk/{policyNumber}/{riskKey}")]
        Task<TrailerInformation> GetTrailerInformation(string policyNumber, string riskKey);

        [Headers("api-version: 2.0")]
        [Get("/policy/risk/{policyNumber}/{riskKey}")]
        Task<WatercraftInformation> GetWatercraftInformation(string policyNumber, string riskKey);
    }
}
