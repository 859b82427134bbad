/*
 * Configures an embedded view. It holds a title, a start URL and view button text. Continue and
 * cancel each have button text, a model path with a value, and a URL that can also be given by
 * model path. HideCloseButton is false unless set.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class EmbeddedViewMetadata
    {
        public string ViewTitle { get; set; }
        public string UrlPath { get; set; }
        public string StartUrl { get; set; }
        public string StartUrlModelPath { get; set; }
        public string ViewButtonText { get; set; }
        public string ContinueButtonText { get; set; }
        public string ContinueModelPath { get; set; }
        /// <summary>
        /// ContinueModelValue and CancelModelValue are typed object, so they can hold a value of
        /// any type.
        /// </summary>
        public object ContinueModelValue { get; set; }
        public string ContinueUrl { get; set; }
        public string ContinueUrlModelPath { get; set; }
        public string CancelButtonText { get; set; }
        public string CancelModelPath { get; set; }
        public object CancelModelValue { get; set; }
        public string CancelUrl { get; set; }
        public string CancelUrlModelPath { get; set; }
        public bool HideCloseButton { get; set; }
    }
}
