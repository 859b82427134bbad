/*
 * Shows one message-centre message and acts on its call-to-action. InitializeAsync copies six
 * string navigation parameters into bindable properties, which the two commands read later.
 * DeeplinkCommand sends app-protocol links to DeepLinkingService with a "MessageCentre" source,
 * sends other non-empty links through the forward-link path to the system browser, and logs a
 * click event built from CtaText, Title and, when set, ActionPhase. CallCommand dials out through
 * CallOUTHelper.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.AppLinking;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.RestAPI.AppLinking;
using CaltaZo.Mobile.Services.Settings;
using Prism.Common;
using Prism.Ioc;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Features.Client.MessageCenter
{
    public class MessageDetailViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly ILocalAppSettings _localAppSettings;
        private readonly Services.Api.Policy.PolicyService _policyService;
        private readonly DeepLinkingService _deepLinkingService;
        private readonly IAnalyticsService _analyticsService;
        string _title;
        string _description;
        string _ctaText;
        string _image;
        string _deeplinkUrl;
        string _actionPhase;

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public string CtaText
        {
            get => _ctaText;
            set => SetProperty(ref _ctaText, value);
        }

        public string Image
        {
            get => _image;
            set => SetProperty(ref _image, value);
        }

        public string DeeplinkUrl
        {
            get => _deeplinkUrl;
            set => SetProperty(ref _deeplinkUrl, value);
        }

        public string ActionPhase
        {
            get => _actionPhase;
            set => SetProperty(ref _actionPhase, value);
        }

        public ICommand DeeplinkCommand { get; }
        public ICommand CallCommand { get; }

        public MessageDetailViewModel(
            IPopupNavigation popupNavigation,
            ILocalAppSettings localAppSettings,
            Services.Api.Policy.PolicyService policyService,
            DeepLinkingService deepLinkingService,
            IAnalyticsService analyticsService)
            : base(popupNavigation)
        {
            _localAppSettings = localAppSettings;
            _policyService = policyService;
            _deepLinkingService = deepLinkingService;
            _analyticsService = analyticsService;

            // AsyncCommand wraps the private async handlers so the view can bind to them as
            // ICommand.
            DeeplinkCommand = new AsyncCommand(Deeplink);
            CallCommand = new AsyncCommand(CallCaltazo);
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            // If DeeplinkUrl ends up null or empty, Deeplink skips both branches and only shows
            // and then hides the loader.
            Title = parameters.GetValue<string>("Title");
            Description = parameters.GetValue<string>("Description");
            CtaText = parameters.GetValue<string>("CtaText");
            Image = parameters.GetValue<string>("Image");
            DeeplinkUrl = parameters.GetValue<string>("DeeplinkUrl");
            ActionPhase = parameters.GetValue<string>("ActionPhase");

            // Nothing here is awaited; the completed task only satisfies the async signature.
            await Task.CompletedTask;
        }

        private async Task CallCaltazo()
        {
            // Passes the client flag from local settings and whether a Namibian policy is held, so
            // the call-out helper can choose how to call.
            await CallOUTHelper.CallCaltaZo(_localAppSettings.IsClient, _policyService.ContainsNamibianPolicy);
        }

        private async Task Deeplink()
        {
            try
            {
                await ShowLoading("Loading...");

                // Only links using the app's own push-notification protocol are routed to an
                // in-app screen; every other non-empty link goes through the forward-link path below.
                if (!string.IsNullOrEmpty(DeeplinkUrl) &&
                    DeeplinkUrl.StartsWith(AppSettings.PushNotificationDeepLinkUriProtocol))
                {
                    // The split gives the feature, which becomes the analytics "feature" value and
                    // the navigation target, and a parameter passed on with it.
                    var (feature, parameter) = AppLinking.AppLinking.SplitQueryString(DeeplinkUrl);

                    TrackAnalytics(feature);

                    await _deepLinkingService.NavigateToDeeplink(feature, "MessageCentre", parameter);
                }
                else if (!string.IsNullOrEmpty(DeeplinkUrl))
                {
                    // Gives the static AppLinking its forward-URL and settings services, resolved
                    // from the app container, right before the forward link is processed.
                    AppLinking.AppLinking.Initialize(App.AppContainer.Resolve<IForwardUrl>(), App.AppContainer.Resolve<ILocalAppSettings>());

                    // new Uri throws for a malformed or relative string; that exception is logged
                    // and rethrown by the catch below.
                    var forwardUri = await AppLinking.AppLinking.ProcessForwardAppLink(new Uri(DeeplinkUrl));
                    // A null result tracks no event and opens no browser; the finally block still
                    // hides the loader.
                    if (forwardUri != null)
                    {
                        TrackAnalytics();

                        // The loader is hidden before the browser takes over; the finally block
                        // hides it again after the browser call returns.
                        await HideLoading();

                        await Browser.OpenAsync(forwardUri);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "An unhandled exception occurred during deep linking");
                // A bare throw keeps the original stack trace, and the finally block still runs
                // before the exception leaves.
                throw;
            }
            finally
            {
                await HideLoading();
            }
        }

        /// <summary>
        /// Forward links call this without a feature, so their event carries an empty "feature"
        /// value.
        /// </summary>
        private void TrackAnalytics(string feature = "")
        {
            // For example, Title "Renew now" and CtaText "Open" on a forward link give feature "",
            // action "Open" and message "Renew now".
            var analyticsProperties = new Dictionary<string, object> { { "feature", feature }, { "action", CtaText }, { "message", Title } };
            
            // A blank or whitespace phase is left out of the event rather than sent as an empty
            // value.
            if (!string.IsNullOrWhiteSpace(ActionPhase))
            {
                analyticsProperties.Add("actionPhase", ActionPhase);
            }
            
            _analyticsService.TrackEvent("click_cta_from_mc", analyticsProperties);
        }
    }
}
