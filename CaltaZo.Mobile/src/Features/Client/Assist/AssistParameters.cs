/*
 * Plain settable bag carrying a position, a location string and a case number together.
 */
using CaltaZo.Mobile.Services.Location;

namespace CaltaZo.Mobile.Features.Client.Assist
{
    public class AssistParameters
    {
        public Position CurrentPosition { get; set; }

        public string CurrentLocation { get; set; }

        public string CaseNumber { get; set; }
    }
}
