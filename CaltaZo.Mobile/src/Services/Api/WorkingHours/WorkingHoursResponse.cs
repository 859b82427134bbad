using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.WorkingHours
{
    public class WorkingHoursResponse
    {
        public List<WorkingHours> Hours { get; set; }
    }
}
