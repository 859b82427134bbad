/*
 * Backs the message centre screen with three commands: one places a call, one returns to the root
 * page, and one opens a tapped message card in a detail view. Opening a card first records a click
 * event, adding the card's analytics label when it has one, and then passes the card's fields to
 * the detail page as navigation parameters.
 */
namespace CaltaZo.Mobile.Features.Client.MessageCenter
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Framework;
    using Framework.Base;
    using Helpers;
    using Prism.Navigation;
    using Rg.Plugins.Popup.Contracts;
    using Services.Analytics;
    using Services.Api.Policy;
    using Services.Settings;

    public class MessageCenterViewModel : BaseViewModel, IInitialize
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly PolicyService _policyService;
        private readonly INavigationService _navigationService;

        private ICommand _navigateToDetailViewCommand;

        public ICommand NavigateToDetailViewCommand
        {
            get => _navigateToDetailViewCommand;
            set => SetProperty(ref _navigateToDetailViewCommand, value);
        }

        public ICommand CallCommand { get; }

        public ICommand ReturnToDashboardCommand { get; }

        public MessageCenterViewModel(
            IPopupNavigation popupNavigation,
            IAnalyticsService analyticsService,
            ILocalAppSettings localAppSettings,
            PolicyService policyService,
            INavigationService navigationService) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _localAppSettings = localAppSettings;
            _policyService = policyService;
            _navigationService = navigationService;

            // Both commands are set once here; the detail command instead goes through its
            // property setter, so SetProperty handles that assignment.
            CallCommand = new AsyncCommand(CallCaltazo);
            ReturnToDashboardCommand = new AsyncCommand(ReturnToDashboard);
            NavigateToDetailViewCommand = new AsyncCommand<object>(NavigateToDetailView);
        }

        /// <summary>
        /// Runs when the page is navigated to and sets a fixed navigation source on the analytics
        /// service.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            ((CombinedAnalyticsService)_analyticsService).NavigationSource = "MessageCentre";
        }

        private async Task CallCaltazo()
        {
            // Passes the helper the client flag from local settings and the policy service's
            // ContainsNamibianPolicy result.
            await CallOUTHelper.CallCaltaZo(_localAppSettings.IsClient, _policyService.ContainsNamibianPolicy);
        }

        private async Task ReturnToDashboard()
        {
            _analyticsService.TrackEvent("message_centre_back_to_dashboard");

            // Returns to the root of the navigation stack.
            await _navigationService.GoBackToRootAsync();
        }

        private async Task NavigateToDetailView(object value)
        {
            // The command parameter arrives as object; null or anything that is not a
            // MessageCenterCard is ignored, and no event is tracked.
            if (!(value is MessageCenterCard card))
            {
                return;
            }

            // Stays empty unless the card has a non-blank analyticsLabel extra, and is passed to
            // the detail page even when empty.
            var actionPhase = "";

            var analyticsParameters = new Dictionary<string, object>
            {
                { "message", card.Title }
            };

            // A missing, empty or whitespace label leaves the click event with only the message
            // title.
            if (card.Extras.ContainsKey("analyticsLabel"))
            {
                var analyticsLabel = card.Extras["analyticsLabel"];
                if (!string.IsNullOrWhiteSpace(analyticsLabel))
                {
                    actionPhase = analyticsLabel;
                    analyticsParameters.Add("actionPhase", card.Extras["analyticsLabel"]);
                }
            }

            _analyticsService.TrackEvent("message_clicked", analyticsParameters);

            // Keys are the card's member names, plus ActionPhase; the CTA text is upper-cased
            // before it is sent.
            var navigationParams = new NavigationParameters
            {
                { nameof(MessageCenterCard.Title), card.Title },
                { nameof(MessageCenterCard.Description), card.Description },
                { nameof(MessageCenterCard.CtaText), card.CtaText.ToUpper() },
                { nameof(MessageCenterCard.Image), card.Image },
                { nameof(MessageCenterCard.DeeplinkUrl), card.DeeplinkUrl },
                { "ActionPhase", actionPhase }
            };

            await _navigationService.NavigateAsync<MessageDetailView>(navigationParams);
        }
    }
}
