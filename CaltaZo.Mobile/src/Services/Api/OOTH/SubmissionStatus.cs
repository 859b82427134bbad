/*
 * Submission outcome. Its middle member is Submitted, while the Documents enum of the same name
 * has Warning there.
 */
namespace CaltaZo.Mobile.Services.Api.OOTH
{
    public enum SubmissionStatus
    {
        Success,
        Submitted,
        Error
    }
}
