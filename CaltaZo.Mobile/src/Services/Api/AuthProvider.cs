using System;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api
{
    /// <summary>
    /// Keeps the session's access token and its expiry in memory only. AccountService sets
    /// RefreshAuthorizationDelegate to its refresh-token login.
    /// </summary>
    public class AuthProvider : IAuthProvider
    {
        public string AccessToken { get; set; }

        public DateTime ExpiryDate { get; set; }

        public Func<Task> RefreshAuthorizationDelegate { get; set; }
    }
}
