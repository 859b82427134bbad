/*
 * View model for a pending-payment screen in the OUTthere flow. When Prism navigates here it calls
 * Initialize, which only logs a content view and ignores the navigation parameters. The Done
 * command logs a "Pending" result, refreshes policy information and then returns to the navigation
 * root.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using Prism.Events;
using Prism.Navigation;
using Refit;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    public class RequestPendingViewModel : BaseViewModel, IInitialize
    {
        #region Services
        private readonly PolicyService _policyService;
        private readonly IEventAggregator _eventAggregator;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        #endregion
        public ICommand DoneCommand { get; }

        #region Constructor
        public RequestPendingViewModel(
            PolicyService policyService,
            IAnalyticsService analyticsService,
            IEventAggregator eventAggregator,
            INavigationService navigationService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _policyService = policyService;
            _eventAggregator = eventAggregator;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            DoneCommand = new AsyncCommand(Done);
        }
        #endregion

        #region Methods
        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("OUTthere Payment Pending View", "OUTthere");
        }

        private async Task Done()
        {
            _analyticsService.TrackEvent("OUTthere Done", new Dictionary<string, object>{
                {"Result", "Pending"}
            });
            // The refresh is awaited before navigating, so the app leaves this page only after it
            // completes. If the refresh throws, the navigation back to the root does not run.
            await _policyService.RefreshPolicyInformation();
            await _navigationService.GoBackToRootAsync();
        }
        #endregion
    }
}
