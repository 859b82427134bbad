/*
 * Chooses which of four child views a SmartDrive page shows and keeps that choice current. The
 * constructor stores the injected view models, reads the registration flag from local settings and
 * the support flag from the telematics service, builds the content, then subscribes to
 * registration-change events. Each event re-reads support and rebuilds the content only when
 * either flag differs from the cached pair. On appearing, the page reports an analytics screen
 * name derived from the type of the view currently displayed.
 */
using CaltaZo.Mobile.Features.Client.SmartDrive.Unsupported;
using CaltaZo.Mobile.Framework.Events;
using CaltaZo.Mobile.Framework.Extensions;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.TORRELIO;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.Telematics;
using Prism.Events;
using System;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.SmartDrive
{
    [ExcludeFromCodeCoverage]
    public partial class SmartDriveView : ContentPage
    {
        #region Variables
        
        private readonly IAnalyticsService _analyticsService;
        private readonly TelematicsService _telematicsService;

        private readonly ScoreCardViewModel _scoreCardViewModel;
        private readonly ITorrelioService _torrelioService;
        private readonly SmartDriveLandingViewModel _smartDriveLandingViewModel;
        private readonly UnsupportedViewModel _unsupportedViewModel;
        private readonly TorrelioUnsupportedViewModel _torrelioUnsupportedViewModel;

        /// <summary>
        /// Cached inputs to SetContentView; SmartDriveStatusChanged compares fresh values against
        /// them so the view is rebuilt only when one of them changes.
        /// </summary>
        private bool _isSmartDriveSupported;
        private bool _isRegistered;

        #endregion

        #region Constructor

        public SmartDriveView
        (
            IEventAggregator eventAggregator,
            TelematicsService telematicsService,
            IAnalyticsService analyticsService,
            ILocalAppSettings localAppSettings,
            ITorrelioService torrelioService,
            ScoreCardViewModel scoreCardViewModel,
            SmartDriveLandingViewModel smartDriveLandingViewModel,
            UnsupportedViewModel unsupportedViewModel,
            TorrelioUnsupportedViewModel torrelioUnsupportedViewModel
        )
        {
            _telematicsService = telematicsService;
            _analyticsService = analyticsService;
            _torrelioService = torrelioService;

            _scoreCardViewModel = scoreCardViewModel;
            _smartDriveLandingViewModel = smartDriveLandingViewModel;
            _unsupportedViewModel = unsupportedViewModel;
            _torrelioUnsupportedViewModel = torrelioUnsupportedViewModel;

            InitializeComponent();

            // Both flags must be set before SetContentView runs, since it branches on them.
            _isRegistered = localAppSettings.IsRegisteredForSmartDrive;
            _isSmartDriveSupported = _telematicsService.IsSupported;

            SetContentView();
            // The event payload is the new registration flag; support is not carried by the event
            // and is re-read from the telematics service in the handler.
            eventAggregator.GetEvent<SmartDriveRegistrationStatusChanged>().Subscribe(SmartDriveStatusChanged);
        }

        #endregion

        #region Custom Events
        
        private void SmartDriveStatusChanged(bool isSmartDriveRegistered)
        {
            var isSmartDriveSupported = _telematicsService.IsSupported;

            // For example, if the cached state is registered=false and supported=true, an event
            // carrying true gives a mismatch, so the landing view is replaced by the score card. A
            // repeated event with the same values leaves the content and toolbar untouched.
            if (isSmartDriveRegistered != _isRegistered || isSmartDriveSupported != _isSmartDriveSupported)
            {
                _isRegistered = isSmartDriveRegistered;
                _isSmartDriveSupported = isSmartDriveSupported;
                SetContentView();
            }
        }

        #endregion

        #region Event Overrides

        protected override void OnAppearing()
        {
            if (Content != null)
            {
                // Reports both the readable name and the runtime type of the displayed view.
                _analyticsService.TrackScreen(GetScreenNameFromContent(), Content.GetType());
            }
        }

        #endregion

        #region Custom Methods

        private string GetScreenNameFromContent()
        {
            // Matches on the runtime type of Content; any other type, or null, falls to the
            // default name.
            switch (Content)
            {
                case ScoreCardView _:
                    return "SmartDrive Score Card Screen";
                case SmartDriveLandingView _:
                    return "SmartDrive Landing Screen";
                case UnsupportedView _:
                    return "SmartDrive Unsupported Screen";
                case TorrelioUnsupportedView _:
                    return "SmartDrive TORRELIO Unsupported Screen";
                default:
                    return "SmartDrive Content Not Displayed";
            }
        }

        /// <summary>
        /// When not supported, it shows an unsupported notice with no toolbar items. When supported
        /// and registered, it shows the score card with Refresh. When supported and unregistered,
        /// it shows the landing view with FAQ.
        /// </summary>
        private void SetContentView()
        {
            // Clearing first keeps the toolbar items paired with the current view. The Refresh and
            // FAQ callbacks cast Content.BindingContext to one specific view model type, and that
            // cast would not match if an item outlived its view.
            ToolbarItems.Clear();

            if (_isSmartDriveSupported)
            {
                if (_isRegistered)
                {
                    // Each rebuild creates a new view instance, but the same injected view model
                    // is reused as its binding context.
                    var scoreCardView = new ScoreCardView { BindingContext = _scoreCardViewModel };
                    Content = scoreCardView;

                    ToolbarItems.Add(new ToolbarItem("Refresh", "icon_reload",
                        () => ((ScoreCardViewModel)Content.BindingContext).RefreshCommand.Execute(null)));
                }
                else
                {
                    var smartDriveLandingView = new SmartDriveLandingView
                    {
                        BindingContext = _smartDriveLandingViewModel
                    };

                    Content = smartDriveLandingView;

                    ToolbarItems.Add(new ToolbarItem("FAQ", null,
                        () => ((SmartDriveLandingViewModel)Content.BindingContext).FaqSmartDriveCommand.Execute(null)));
                }
            }
            else
            {
                // A device with TORRELIO available gets the TORRELIO-specific notice; every other
                // unsupported device gets the generic one.
                Content = _torrelioService.IsTorrelioAvailable()
                    ? (ContentView)new TorrelioUnsupportedView { BindingContext = _torrelioUnsupportedViewModel }
                    : new UnsupportedView { BindingContext = _unsupportedViewModel };
            }
        }

        #endregion
    }
}
