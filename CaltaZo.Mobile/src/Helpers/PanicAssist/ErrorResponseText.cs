/*
 * Holds one fixed error message string that asks the user to remove links.
 */
namespace CaltaZo.Mobile.Helpers.PanicAssist
{
    public static class ErrorResponseText
    {
        public const string RemoveLinks = "Please remove links";
    }
}
