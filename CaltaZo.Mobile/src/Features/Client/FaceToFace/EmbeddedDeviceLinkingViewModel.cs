/*
 * Drives the embedded device-linking web flow by watching the URLs the web page loads. PageLoading
 * and PageLoaded both pass the URL to ParseUrl, and PageLoaded also hides the loading indicator
 * afterwards. ParseUrl looks for two path markers. A success marker ends the flow and returns to
 * the dashboard. An iOS marker leaves the web page for the native DeviceLinkView. Any other URL is
 * ignored, so ordinary pages of the flow load without interference.
 */
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.EmbeddedView;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Navigation;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;

namespace CaltaZo.Mobile.Features.Client.FaceToFace
{
    public class EmbeddedDeviceLinkingViewModel : BaseEmbeddedViewModel
    {
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Both markers are matched as substrings, without regard to case, so the host and any
        /// surrounding query text do not matter.
        /// </summary>
        private readonly string _successUrl;
        private readonly string _iOSLinkingUrl;

        public EmbeddedDeviceLinkingViewModel(
            INavigationService navigationService, 
            IEventAggregator eventAggregator, 
            IPopupNavigation popupNavigation, 
            PolicyService policyService,
            IAnalyticsService analyticsService,
            IEmbeddedNavigationService embeddedNavigationService, 
            IAuthProvider authProvider) : 
            base(navigationService, popupNavigation, eventAggregator, analyticsService, embeddedNavigationService, authProvider)
        {
            _navigationService = navigationService;
            
            // Commands are created here so the page and base class can bind to them as soon as the
            // view model exists.
            ErrorCommand = new AsyncCommand<System.Exception>(ShowError);
            CloseButtonTappedCommand = new AsyncCommand(CloseEmbeddedView);
            PageLoadedCommand =new AsyncCommand<string>(PageLoaded);
            PageLoadingCommand = new AsyncCommand<string>(PageLoading);
            // The success marker includes the "?app=true" query, so a success URL without that
            // query does not end the flow.
            _successUrl = "/caltazo-life/link-device/success?app=true";
            _iOSLinkingUrl = "/caltazo-life/link-device/ios";
        }
        
         private async Task PageLoading(string url)
         {
             await ParseUrl(url);
         }

         private async Task PageLoaded(string url)
         {
             await ParseUrl(url);

             await HideLoading();
         }

         private async Task ParseUrl(string url)
         {
             switch (url)
             {
                 // Both sides are upper-cased before Contains, so
                 // "/CaltaZo-Life/Link-Device/Success?App=True" still matches the lowercase
                 // marker.
                 case string linkingSuccess
                     when linkingSuccess.ToUpperInvariant().Contains(_successUrl.ToUpperInvariant())
                          || linkingSuccess.ToUpperInvariant().Contains(_successUrl.ToUpperInvariant()+"/"):

                     await HideLoading();
                     // The loading indicator is hidden before leaving, so it does not stay on
                     // screen after the web flow closes.
                     await GoBackToDashboard("device linking web flow completed", true);
                     break;
                 
                 // This case is reached only when the success marker did not match, so a URL
                 // containing both markers is treated as success.
                 case string linkingiOS
                     when linkingiOS.ToUpperInvariant().Contains(_iOSLinkingUrl.ToUpperInvariant())
                          || linkingiOS.ToUpperInvariant().Contains(_iOSLinkingUrl.ToUpperInvariant()+"/"):
                     await HideLoading();
                     // Native linking replaces the web flow here, because the iOS marker hands
                     // control to DeviceLinkView.
                     await GoToLinkADevice();
                     break;
                 
             }
         }

         private async Task GoToLinkADevice()
         {
             try
             {
                 await ShowLoading();
                 // In Prism, the "../" prefix removes the current page before pushing
                 // DeviceLinkView, so going back does not return to the embedded web page.
                 var result = await _navigationService.NavigateAsync("../DeviceLinkView");

                 // Prism reports navigation failures through the result rather than by throwing.
                 // Those failures are shown to the user, while thrown exceptions are only logged
                 // below.
                 if (!result.Success)
                 {
                     await _navigationService.ShowErrorAsync(result.Exception, "Device linking error", result.Exception.Message);
                 }
             }
             catch (System.Exception e)
             {
                Log.Error(e,"Failed to navigate to health kit device linking flow");
             }
             finally
             {
                 // The indicator is hidden on success, on a reported failure and on an exception
                 // alike.
                 await HideLoading();
             }
         }
    }
}
