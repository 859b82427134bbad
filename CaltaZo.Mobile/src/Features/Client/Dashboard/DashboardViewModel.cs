using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.AppLinking;
using CaltaZo.Mobile.Features.Client.Dashboard.Widgets;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Notifications;
using CaltaZo.Mobile.Services.Api.Notifications.Events;
using CaltaZo.Mobile.Services.Api.Notifications.Models;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.AppConfiguration;
using CaltaZo.Mobile.Services.ProductRules;
using Prism.AppModel;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.Essentials;
using Xamarin.Forms;
using UserNotification = CaltaZo.Mobile.Features.Client.Notifications.UserNotification;

namespace CaltaZo.Mobile.Features.Client.Dashboard
{
    /// <summary>
    /// First tab of home: the notification cards, then one card per product of each policy with
    /// its risks, then the OUTthere covers. Cards are rebuilt whenever the policy information or
    /// the notifications are refreshed.
    /// </summary>
    public class DashboardViewModel : BaseViewModel, IInitializeAsync, IPageLifecycleAware
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPopupNavigation _popupNavigation;
        private readonly PolicyService _policyService;
        private readonly NotificationService _notificationService;
        private readonly AppConfigurationService _appConfigurationService;
        private readonly IProductRuleFactory _productRuleFactory;
        private readonly DeepLinkingService _deepLinkingService;
        private bool _hasNoCards;
        private bool _hasAppeared;

        public ObservableCollection<ICardViewModel> Cards { get; } = new ObservableCollection<ICardViewModel>();
        public ObservableCollection<UserNotification> Notifications { get; } = new ObservableCollection<UserNotification>();

        public bool HasNoCards
        {
            get => _hasNoCards;
            set => SetProperty(ref _hasNoCards, value);
        }

        public DashboardViewModel(INavigationService navigationService, IAnalyticsService analyticsService,
            IEventAggregator eventAggregator, IPopupNavigation popupNavigation, PolicyService policyService,
            NotificationService notificationService, AppConfigurationService appConfigurationService,
            IProductRuleFactory productRuleFactory, DeepLinkingService deepLinkingService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _popupNavigation = popupNavigation;
            _policyService = policyService;
            _notificationService = notificationService;
            _appConfigurationService = appConfigurationService;
            _productRuleFactory = productRuleFactory;
            _deepLinkingService = deepLinkingService;

            eventAggregator.GetEvent<PolicyInformationRefreshedEvent>().Subscribe(_ => BuildCards(), ThreadOption.UIThread);
            eventAggregator.GetEvent<UserNotificationRefreshEvent>().Subscribe(notifications =>
            {
                BuildNotifications(notifications);
                // Missed payments come with the notifications and show on the product cards.
                BuildCards();
            }, ThreadOption.UIThread);
            eventAggregator.GetEvent<UpdateUserNotificationsEvent>().Subscribe(async () => await RefreshNotifications());

            BuildCards();
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            try
            {
                await _policyService.RefreshPolicyInformation();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Unable to refresh the policy information for the dashboard");
            }

            await RefreshNotifications();
        }

        /// <summary>
        /// On its first appearance, with home and its tabs built, a link stored while logged out
        /// or in the background is followed.
        /// </summary>
        public async void OnAppearing()
        {
            if (_hasAppeared)
            {
                return;
            }

            _hasAppeared = true;
            await _deepLinkingService.NavigateToDeeplink();
        }

        public void OnDisappearing()
        {
        }

        private async Task RefreshNotifications()
        {
            try
            {
                await _notificationService.RefreshUserNotifications();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Unable to refresh the dashboard notifications");
            }
        }

        private void BuildCards()
        {
            var cards = new List<ICardViewModel>();
            var policyInformation = _policyService.PolicyInformation;

            foreach (var policy in policyInformation.Policies)
            {
                var missedPayment = _notificationService.MissedPayments?
                    .FirstOrDefault(payment => payment.PolicyNumber == policy.PolicyNumber && !payment.PaymentComplete);

                foreach (var product in policy.Products)
                {
                    var rule = _productRuleFactory.Evaluate(product);
                    if (!rule.IsProductCardVisible)
                    {
                        continue;
                    }

                    var risks = product.Risks.Select(risk => new RiskViewModel(_analyticsService, _navigationService,
                        _popupNavigation, _policyService, _appConfigurationService)
                    {
                        RiskInformation = risk,
                        PaymentFrequency = product.PaymentFrequency,
                        CanDrillDown = rule.CanDrillDown
                    }).ToList();

                    cards.Add(new ProductCardViewModel(policy.PolicyNumber, product, rule, risks, missedPayment));
                }
            }

            var outThereProducts = policyInformation.OutThere?.OutThereProducts ?? Enumerable.Empty<OUTthereProduct>();
            foreach (var outThereProduct in outThereProducts)
            {
                cards.Add(new OUTthereCardViewModel(_navigationService, _popupNavigation)
                {
                    InsuranceType = InsuranceType.OUTthere,
                    PolicyCode = outThereProduct.PolicyCode,
                    AmountOUTsured = outThereProduct.CoverAmount,
                    Premium = outThereProduct.Premium,
                    StartDate = outThereProduct.StartDate.GetValueOrDefault().LocalDateTime,
                    EndDate = outThereProduct.EndDate.GetValueOrDefault().LocalDateTime,
                    BeneficiaryName = $"{outThereProduct.BeneficiaryFirstName} {outThereProduct.BeneficiarySurname}".Trim(),
                    BeneficiaryRelationship = outThereProduct.BeneficiaryRelationship,
                    Description = policyInformation.OutThere.Description,
                    Status = GetCardStatus(outThereProduct)
                });
            }

            Cards.Clear();
            foreach (var card in cards)
            {
                Cards.Add(card);
            }

            HasNoCards = Cards.Count == 0;
        }

        /// <summary>
        /// An unpaid cover is pending; a paid one is upcoming, active or expired by its dates.
        /// </summary>
        private static CardStatus GetCardStatus(OUTthereProduct product)
        {
            if (product.Status != PolicyStatus.Paid)
            {
                return product.Status == PolicyStatus.Pending || product.Status == PolicyStatus.New
                    ? CardStatus.Pending
                    : CardStatus.Expired;
            }

            var now = DateTimeOffset.Now;
            if (product.StartDate > now)
            {
                return CardStatus.Upcoming;
            }

            return product.EndDate < now ? CardStatus.Expired : CardStatus.Active;
        }

        private void BuildNotifications(List<Services.Api.Notifications.Models.UserNotification> notifications)
        {
            Notifications.Clear();

            foreach (var notification in notifications ?? new List<Services.Api.Notifications.Models.UserNotification>())
            {
                // A card meant for a later version of the app is not shown.
                if (notification.MinimumSupportedAppVersion != null
                    && Version.TryParse(VersionTracking.CurrentVersion, out var appVersion)
                    && notification.MinimumSupportedAppVersion > appVersion)
                {
                    continue;
                }

                var card = new UserNotification
                {
                    Key = notification.Key,
                    NotificationStyle = notification.NotificationStyle,
                    Title = notification.Title,
                    Description = notification.Description,
                    NotDismissible = notification.NotDismissible,
                    NotificationItemRows = notification.NotificationItemRows,
                    Feature = notification.PrimaryAction?.Feature,
                    BackgroundImage = string.IsNullOrEmpty(notification.BackgroundImage) ? null : (ImageSource)notification.BackgroundImage,
                    PrimaryButtonText = notification.PrimaryAction?.ButtonText,
                    PrimaryButtonCommand = new AsyncCommand(() => RunNotificationAction(notification.PrimaryAction)),
                    SecondaryButtonText = notification.SecondaryAction?.ButtonText,
                    SecondaryButtonCommand = new AsyncCommand(() => RunNotificationAction(notification.SecondaryAction))
                };
                card.CloseCommand = new Command(() => Notifications.Remove(card));

                Notifications.Add(card);

                if (!string.IsNullOrEmpty(notification.AnalyticsDisplayEventName))
                {
                    _analyticsService.TrackEvent(notification.AnalyticsDisplayEventName, notification.AnalyticsDisplayEventData);
                }
            }
        }

        /// <summary>
        /// A dynamic action runs in place of navigation; otherwise the action's feature is opened
        /// as a deep link would open it.
        /// </summary>
        private async Task RunNotificationAction(NotificationAction action)
        {
            if (action == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(action.AnalyticsEventName))
            {
                _analyticsService.TrackEvent(action.AnalyticsEventName, action.AnalyticsEventData);
            }

            if (action.DynamicAction != null)
            {
                await action.DynamicAction();
            }
            else if (!string.IsNullOrEmpty(action.Feature))
            {
                await _deepLinkingService.NavigateToDeeplink(action.Feature, "Notification");
            }
        }
    }
}
