/*
 * Holds plain settable settings for an error result screen: texts, the continue button label, page
 * behaviour, error type and a continue callback.
 */
using System;
using Prism.Navigation;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Features.Global
{
    public class ErrorResultParameters
    {
        public string PageTitle { get; set; }
        public string Heading { get; set; }
        public string Message { get; set; }
        public string ContinueButtonText { get; set; } = "DONE";
        public PageBehaviour Behaviour { get; set; }
        /// <summary>
        /// Is given the navigation service and returns a task, so continuing can navigate
        /// asynchronously.
        /// </summary>
        public Func<INavigationService, Task> OnContinue { get; set; }

        private ErrorType _type;
        public ErrorType Type
        {
            get => _type;
            set => _type = value;
        }

    }
}
