/*
 * Error categories: generic, no connectivity, service unavailable and conflict.
 */
namespace CaltaZo.Mobile.Features.Global
{
    public enum ErrorType
    {
        Generic,
        NoConnectivity,
        ServiceUnavailable,
        Conflict
    }
}
