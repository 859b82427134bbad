/*
 * Fetches the user's notifications over authenticated HTTP, adds Braze dashboard cards when that
 * feature is on, and stores the combined list in UserNotifications. Each refresh then pulls any
 * missed payments from the notification keyed "MissedPayments" into MissedPayments. Only after
 * that is the list published through UserNotificationRefreshEvent, so subscribers see both
 * properties already updated.
 */
using CaltaZo.Mobile.Features.ChatFlow;
using CaltaZo.Mobile.Features.Deeplinking;
using CaltaZo.Mobile.Services.Api.Notifications.Events;
using CaltaZo.Mobile.Services.Api.Notifications.Models;
using CaltaZo.Mobile.Services.AppConfiguration;
using CaltaZo.Mobile.Services.Braze;
using Prism.Commands;
using Prism.Events;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Prism.Common;
using CaltaZo.Mobile.Services.Api.MissedPayments;

namespace CaltaZo.Mobile.Services.Api.Notifications
{
    public class NotificationService : AuthenticatedHttpService
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IBrazeContentCardService _brazeContentCardService;
        private readonly AppConfigurationService _appConfigurationService;

        /// <summary>
        /// Starts empty and is replaced, not changed in place, on each refresh.
        /// </summary>
        public List<UserNotification> UserNotifications { get; private set; }
        public List<MissedPayment> MissedPayments { get; set; }

        public NotificationService(IAuthProvider authProvider, IEventAggregator eventAggregator,
            IBrazeContentCardService brazeContentCardService, AppConfigurationService appConfigurationService) : base(authProvider)
        {
            _eventAggregator = eventAggregator;
            _brazeContentCardService = brazeContentCardService;
            _appConfigurationService = appConfigurationService;
            UserNotifications = new List<UserNotification>();
        }

        /// <summary>
        /// The server call runs first, so if it throws, neither list changes and nothing is
        /// published. Braze cards come before the server notifications in the merged list. A null
        /// UserNotifications in the response makes AddRange throw.
        /// </summary>
        public async Task RefreshUserNotifications(bool forceRefresh = false)
        {
            var allNotifications = new List<UserNotification>();
            
            var response = await GetUserNotifications(forceRefresh);

            if (await _appConfigurationService.IsFeatureEnabled(Feature.BrazeDynamicNotifications))
            {
                var brazeDynamicNotifications = _brazeContentCardService.SetupDashboardDynamicCards();
                allNotifications.AddRange(brazeDynamicNotifications);
            }

            allNotifications.AddRange(response.UserNotifications);

            UserNotifications = allNotifications;
            
            // Runs before the publish, so subscribers that read MissedPayments see this refresh's
            // values.
            CheckForMissedPayments(UserNotifications);
            
            _eventAggregator.GetEvent<UserNotificationRefreshEvent>().Publish(UserNotifications);
        }

        private void CheckForMissedPayments(List<UserNotification> userNotifications)
        {
            // Any of these cases resets the list to empty: no notifications, no primary actions,
            // or no action with a "MissedPayments" parameter.
            if (userNotifications == null || 
                !userNotifications.Any() ||
                userNotifications.All(x => x.PrimaryAction == null) ||
                !userNotifications.Any(x => x.PrimaryAction?.NavigationParameters != null && x.PrimaryAction.NavigationParameters.ContainsKey("MissedPayments")))
            {
                // Init the list to be empty to ensure if the cards roll off that we clear the dialog onwards, useful if debugging this
                MissedPayments = new List<MissedPayment>();
                return;
            }
            
            // A notification with a null Key is skipped here.
            var targetUserNotification = userNotifications.FirstOrDefault(x => x.Key == "MissedPayments"); //Dirty but fast, as we NEED a stable key that supports clearing in code
            // The guard above accepts any notification that has the parameter, but only the one
            // keyed exactly "MissedPayments" is read here. If no notification has that key, the
            // list ends up empty.
            var missedPaymentsJArray = targetUserNotification?.PrimaryAction.NavigationParameters?.GetValue <JArray>("MissedPayments");
            var missedPayments = missedPaymentsJArray?.ToObject<List<MissedPayment>>();

            // A new list is assigned instead of clearing the old one, so a list a caller already
            // holds stays as it was.
            MissedPayments = new List<MissedPayment>();
            if (missedPayments != null)
            {
                MissedPayments.AddRange(missedPayments);
            }
        }

        /// <summary>
        /// bool formats as "True" or "False", so a forced refresh requests
        /// "app-only-user-notifications/True". The method is virtual, so it can be overridden.
        /// </summary>
        public virtual Task<GetUserNotificationsResponse> GetUserNotifications(bool forceRefresh = false)
        {
            return GetAsync<GetUserNotificationsResponse>($"app-only-user-notifications/{forceRefresh}");
        }
    }
}
