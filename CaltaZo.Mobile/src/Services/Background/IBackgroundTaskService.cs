/*
 * Syncs HealthKit data in the background and reports success as a boolean.
 */
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Background
{
    public interface IBackgroundTaskService
    {
        Task<bool> SyncHealthKitData();
    }
}
