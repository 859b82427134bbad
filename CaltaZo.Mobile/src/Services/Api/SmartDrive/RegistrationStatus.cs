/*
 * Whether a registration is active, with cancelled stored as zero.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CaltaZo.Mobile.Services.Api.SmartDrive
{
    public enum RegistrationStatus
    {
        Cancelled = 0,
        Active = 1,
    }
}
