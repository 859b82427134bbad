using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Navigation;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.EmbeddedView
{
    /// <summary>
    /// View model of a portal feature shown in a BaseEmbeddedView: reads the feature from the
    /// navigation parameters, builds its address and session cookies, and handles errors,
    /// closing and the way back home. Subclasses watch the pages the portal loads.
    /// </summary>
    public class BaseEmbeddedViewModel : BaseViewModel, IInitializeAsync, IEmbeddedWebViewViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IEmbeddedNavigationService _embeddedNavigationService;
        private string _title;
        private string _embeddedUrl;

        public BaseEmbeddedViewModel(INavigationService navigationService, IPopupNavigation popupNavigation,
            IEventAggregator eventAggregator, IAnalyticsService analyticsService,
            IEmbeddedNavigationService embeddedNavigationService, IAuthProvider authProvider) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _embeddedNavigationService = embeddedNavigationService;

            ErrorCommand = new AsyncCommand<Exception>(ShowError);
            CloseButtonTappedCommand = new AsyncCommand(CloseEmbeddedView);
            PageLoadedCommand = new AsyncCommand<string>(_ => HideLoading());
            PageLoadingCommand = new AsyncCommand<string>(_ => Task.CompletedTask);
        }

        public AsyncCommand<Exception> ErrorCommand { get; protected set; }
        public AsyncCommand<string> PageLoadedCommand { get; protected set; }
        public AsyncCommand<string> PageLoadingCommand { get; protected set; }
        public AsyncCommand CloseButtonTappedCommand { get; protected set; }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string RiskKey { get; set; }
        public string FeatureUrl { get; set; }
        public string SourceFeature { get; set; }
        public string PortalSessionPayload { get; set; }
        public CookieContainer Cookies { get; set; }

        public string EmbeddedUrl
        {
            get => _embeddedUrl;
            set => SetProperty(ref _embeddedUrl, value);
        }

        public bool ShowCloseButton => true;

        public virtual async Task InitializeAsync(INavigationParameters parameters)
        {
            Title = parameters.GetValue<string>("Title");
            RiskKey = parameters.GetValue<string>("RiskKey");
            FeatureUrl = parameters.GetValue<string>("FeatureUrl");
            SourceFeature = parameters.GetValue<string>("SourceFeature");

            var analyticsEvent = parameters.GetValue<string>("AnalyticsEvent");
            if (!string.IsNullOrEmpty(analyticsEvent))
            {
                _analyticsService.TrackEvent(analyticsEvent, parameters.GetValue<Dictionary<string, object>>("AnalyticsEventData"));
            }

            // The loader stays up until the portal reports its first page loaded.
            await ShowLoading();
            EmbeddedUrl = await _embeddedNavigationService.GetEmbeddedUrl(this);
            Cookies = await _embeddedNavigationService.GetEmbeddedCookieContainer(this);
        }

        protected async Task ShowError(Exception exception)
        {
            await HideLoading();
            await _navigationService.ShowErrorAsync(exception, "Error", "Error", "Something went wrong.", PageBehaviour.Pop);
        }

        protected Task CloseEmbeddedView()
        {
            return _navigationService.GoBackAsync();
        }

        /// <summary>
        /// Ends the portal journey. When the portal changed the client's cover, home is rebuilt so
        /// its policies are loaded afresh; otherwise the stack simply returns to home.
        /// </summary>
        protected async Task GoBackToDashboard(string analyticsEvent, bool refreshPolicies)
        {
            _analyticsService.TrackEvent(analyticsEvent, new Dictionary<string, object> { { "feature", SourceFeature } });

            if (refreshPolicies)
            {
                await _navigationService.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);
            }
            else
            {
                await _navigationService.GoBackToRootAsync();
            }
        }
    }
}
