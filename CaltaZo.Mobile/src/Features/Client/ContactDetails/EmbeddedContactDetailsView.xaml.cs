/*
 * Declares a contact-details embedded view that adds no behaviour of its own. Its constructor
 * takes the user, account, auth, settings, secure storage, analytics and ITorrelioService
 * dependencies and passes each one unchanged to BaseEmbeddedView, which supplies all the
 * behaviour.
 */
using CaltaZo.Mobile.Features.EmbeddedView;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.TORRELIO;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;

namespace CaltaZo.Mobile.Features.Client.ContactDetails
{
    public class EmbeddedContactDetailsView : BaseEmbeddedView
    {
        public EmbeddedContactDetailsView(UserService userService, AccountService accountService, IAuthProvider authProvider, ILocalAppSettings localAppSettings, SecureStorageService secureStorageService, IAnalyticsService analyticsService, ITorrelioService torrelioService) : base(userService, accountService, authProvider, localAppSettings, secureStorageService, analyticsService, torrelioService)
        {
        }
    }
}
