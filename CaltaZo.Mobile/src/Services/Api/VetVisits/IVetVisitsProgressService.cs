/*
 * Builds the progress tracker models shown during a vet visit claim and after it finishes.
 */
using CaltaZo.Mobile.Controls.Claims.Models;

namespace CaltaZo.Mobile.Services.Api.VetVisits
{
    public interface IVetVisitsProgressService
    {
        ProgressTrackerModel GetVetVisitProgressTrackerModel();

        ProgressTrackerModel GetFinishedVetVisitProgressTrackerModel();
    }
}
