/*
 * Severity levels that rise in order from Info (0) to Critical (3).
 */
namespace CaltaZo.Mobile.Framework.Enums
{
    public enum SeverityType
    {

        Info,
        Warning,
        Error,
        Critical
    }
}
