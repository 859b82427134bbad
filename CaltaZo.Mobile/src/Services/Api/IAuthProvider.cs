/*
 * Holds an access token with its expiry date, plus an async delegate that can be invoked to
 * refresh authorization.
 */
using System;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api
{
    public interface IAuthProvider
    {
        string AccessToken { get; set; }
        DateTime ExpiryDate { get; set; }
        Func<Task> RefreshAuthorizationDelegate { get; set; }
    }
}
