/*
 * Declares a claims-tracker page type that adds no behaviour of its own. Every dependency it
 * receives goes unchanged to BaseEmbeddedView, so all of its work comes from that base class.
 */
using CaltaZo.Mobile.Features.EmbeddedView;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Extensions;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.TORRELIO;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Prism.Navigation;
using Rg.Plugins.Popup.Services;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.ClaimsTracker
{
    public class EmbeddedClaimsTrackerView : BaseEmbeddedView
    {
        /// <summary>
        /// The seven services are forwarded in the same order the base constructor takes them. None
        /// are stored here, so this class keeps no state beyond what the base holds.
        /// </summary>
        public EmbeddedClaimsTrackerView(UserService userService, AccountService accountService, IAuthProvider authProvider, ILocalAppSettings localAppSettings, SecureStorageService secureStorageService, IAnalyticsService analyticsService, ITorrelioService torrelioService)
            : base(userService, accountService, authProvider, localAppSettings, secureStorageService, analyticsService, torrelioService)
        {
        }
    }
}
