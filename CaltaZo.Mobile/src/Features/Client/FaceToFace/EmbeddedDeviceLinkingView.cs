/*
 * Hosts the device-linking web flow inside the shared embedded web page. On each navigation it
 * copies the view model's title to the page and passes the URL to the view model's
 * PageLoadingCommand. It also accepts any host listed in the app's device-linking domains, as well
 * as the hosts the base page allows.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.EmbeddedView;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.TORRELIO;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.FaceToFace
{
    [ExcludeFromCodeCoverage]
	public class EmbeddedDeviceLinkingView : BaseEmbeddedView
	{
        public EmbeddedDeviceLinkingView(
            UserService userService,  
            AccountService accountService, 
            IAuthProvider authProvider,
            ILocalAppSettings appSettings,
            SecureStorageService secureStorageService,
            IAnalyticsService analyticsService,
            ITorrelioService torrelioService) : 
            base(userService,  
                 accountService, 
                 authProvider,
                 appSettings,
                 secureStorageService,
                 analyticsService,
                 torrelioService)
        {
        }

        protected override async void  WebViewOnNavigating(object sender, WebNavigatingEventArgs e)
        {
            // The base handling runs first, so whatever it does happens before the device-linking
            // checks below.
            base.WebViewOnNavigating(sender, e);
            
            // If the binding context is not the device-linking view model, for example before it
            // is bound, only the base handling applies.
            if (!(BindingContext is EmbeddedDeviceLinkingViewModel viewModel))
            {
                return;
            }

            Title = viewModel.Title;
            
            // The URL is checked with CanExecute before it is run, so navigations the command
            // rejects are skipped.
            if (viewModel.PageLoadingCommand.CanExecute(e.Url))
            {
                await viewModel.PageLoadingCommand.ExecuteAsync(e.Url);
            }
        }

        protected override async Task<bool> IsSupportedUri(Uri uri)
        {
            // The base check is tried first; the device-linking domain list is only a fallback.
            var isSupported = await base.IsSupportedUri(uri);

            if (isSupported)
            {
                return true;
            }

            // Only the host is compared, by exact string equality, so the scheme, port and path of
            // the URI play no part in the decision.
            return  AppSettings.SupportedSubDomains.AppSupportedDeviceLinkingDomains.Select(x => x.Host)
                .Contains(uri.Host);
        }
    }
}
