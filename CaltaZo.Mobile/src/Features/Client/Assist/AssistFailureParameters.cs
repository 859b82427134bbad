/*
 * Carries the location, title, message, generic-error flag and failure view that describe an
 * assist failure, as settable properties.
 */
using Prism.Navigation;

namespace CaltaZo.Mobile.Features.Client.Assist
{
    public class AssistFailureParameters
    {
        public string CurrentLocation { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public bool IsGenericError { get; set; }
        public AssistFailureViewEnum AssistFailureView { get; set; }

    }


}
