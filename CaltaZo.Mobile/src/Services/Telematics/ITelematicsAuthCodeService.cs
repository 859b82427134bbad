/*
 * Fetches a telematics authorization code asynchronously, wrapped in a result object.
 */
using CaltaZo.Mobile.Services.Api.SmartDrive;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Telematics
{
    public interface ITelematicsAuthCodeService
    {
        Task<AuthorizationCodeResult> GetAuthorizationCodeAsync();
    }
}
