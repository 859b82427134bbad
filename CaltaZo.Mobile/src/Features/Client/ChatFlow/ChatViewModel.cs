/*
 * Backs a chat-style screen built from dynamic flows. The constructor stores the injected
 * services, and GetFlowInterpreter hands them, together with this view model, to a new
 * FlowInterpreter that builds content into a given StackLayout. DataModel is an observable
 * dictionary that any interpreter can reach through this instance. CallOutCommand passes client
 * and policy flags to CallOUTHelper.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.DynamicFlows;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.DynamicFlow;
using CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder;
using CaltaZo.Mobile.Services.Settings;
using Plugin.DeviceInfo;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Prism.Services.Dialogs;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.ChatFlow
{
    public class ChatViewModel : BaseViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IPopupNavigation _popupNavigation;
        private readonly IPageDialogService _pageDialogService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IDynamicFlowService _dynamicFlowService;
        private readonly IControlBuilderLocator _controlBuilderLocator;
        private readonly IEventAggregator _eventAggregator;
        private readonly IDialogService _dialogService;

        public ICommand CallOutCommand { get; }

        /// <summary>
        /// Created once in the constructor and never replaced, so bindings and interpreters holding
        /// this instance always see the same dictionary.
        /// </summary>
        public ObservableDictionary<string, object> DataModel { get; }

        private bool _isRefreshing;
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        private bool _canGoBack;
        public bool CanGoBack
        {
            get => _canGoBack;
            set => SetProperty(ref _canGoBack, value);
        }

        /// <summary>
        /// Each call creates a new interpreter for the given layout; the services it receives are
        /// the ones assigned in the constructor.
        /// </summary>
        public FlowInterpreter GetFlowInterpreter(StackLayout slideLayout)
        {
            return new FlowInterpreter(slideLayout, this, _analyticsService, _navigationService, _pageDialogService, _popupNavigation, _dynamicFlowService, _controlBuilderLocator, _eventAggregator, _dialogService);
        }

        /// <summary>
        /// PolicyService and ILocalAppSettings are not kept in fields; they stay reachable only
        /// through the CallOutCommand lambda that captures them.
        /// </summary>
        public ChatViewModel(PolicyService policyService, IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation, IPageDialogService pageDialogService, IDynamicFlowService dynamicFlowService, IControlBuilderLocator controlBuilderLocator, IEventAggregator eventAggregator, ILocalAppSettings localAppSettings, IDialogService dialogService)
            : base(popupNavigation)
        {
            DataModel = new ObservableDictionary<string, object>();

            _navigationService = navigationService;
            _popupNavigation = popupNavigation;
            _pageDialogService = pageDialogService;
            _analyticsService = analyticsService;
            _dynamicFlowService = dynamicFlowService;
            _controlBuilderLocator = controlBuilderLocator;
            _eventAggregator = eventAggregator;
            _dialogService = dialogService;
            // The lambda reads IsClient and ContainsNamibianPolicy each time the command runs, not
            // at construction, so later changes to either value take effect.
            CallOutCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(localAppSettings.IsClient, policyService.ContainsNamibianPolicy));
        }
    }
}
