/*
 * Refit client that asks for working hours by posting a message request rather than using GET.
 */
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.Api.Messages;
using Refit;

namespace CaltaZo.Mobile.Services.Api.WorkingHours
{
    public interface IWorkingHoursService
    {
        [Post("/working-hours")]
        Task<WorkingHoursResponse> GetWorkingHours(CreateMessageRequestModel messageRequest);
    }
}
