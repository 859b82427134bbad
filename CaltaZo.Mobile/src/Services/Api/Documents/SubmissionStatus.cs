/*
 * Outcome of a document submission. Success is 0, so it is the default.
 */
namespace CaltaZo.Mobile.Services.Api.Documents
{
    public enum SubmissionStatus
    {
        Success,
        Warning,
        Error
    }
}
