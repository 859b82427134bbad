/*
 * Refit client with two GET calls, for the wellness device list and the wellness profile.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.Api.Wellness;
using Refit;

namespace CaltaZo.Mobile.Services.Wellness
{
    public interface IWellnessApi
    {
        [Get("/wellness/device-list")]
        Task<List<PatientDeviceListResponse>> GetDeviceList();

        [Get("/wellness/profile")]
        Task<RegisterNewProfileResponse> GetProfile();
    }
}
