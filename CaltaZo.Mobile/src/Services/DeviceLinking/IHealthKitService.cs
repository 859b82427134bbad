/*
 * Links HealthKit to a client profile: set up with an API key, secret and url, request HealthKit
 * permission, register a provider for the profile and its member schemes, check a device's status,
 * and sync data.
 */
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.DeviceLinking
{
    public interface IHealthKitService
    {
        void Initialize(string apiKey, string secret, string url);

        Task RequestHealthKitPermission();

        Task<string> RegisterHealthKitProvider(string clientProfileCode, string[] memberSchemeCodes, string patientId = "");

        Task<string> GetDeviceStatus(string deviceId);

        Task<HealthKitSyncPayload> SyncHealthKitData(string clientProfileCode);

        [System.Obsolete("This function does not remove the device from the clients profile. Please use the API call to do so.")]
        Task<bool> DisconnectDevice(string deviceId, string clientProfileCode);
    }
}
