/*
 * Refit GET with no parameters that returns the details of in-progress rescue cases.
 */
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Assist.Rescue
{
    public interface IUberForRescueService
    {
        [Get("/rescue/get-in-progress-cases")]
        Task<UberForRescueCaseDetailsResult> GetUberForRescueCaseDetails();
    }
}
