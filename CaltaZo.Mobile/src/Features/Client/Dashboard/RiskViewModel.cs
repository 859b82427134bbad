/*
 * Presents one insured risk as a bindable dashboard card and routes taps on it to the matching
 * detail page or to the embedded device-linking page. Most display properties read from and write
 * through to a single wrapped Risk object, and PremiumText also uses the PaymentFrequency held on
 * this view model. Policy and risk numbers are split out of that risk's key on each read. Commands
 * built in the constructor start each flow, and each flow records analytics data before
 * navigating. Opening details also sets the shared combined analytics service's navigation route
 * and flips Selected on for the duration of the navigation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Client.Dashboard.Details;
using CaltaZo.Mobile.Features.Client.FaceToFace;
using CaltaZo.Mobile.Features.Deeplinking;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.AppConfiguration;
using Prism.Commands;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Dashboard
{
    public class RiskViewModel : BaseViewModel
    {
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Only its ContainsUpcomingRisks flag is read here, to fill the "upcoming" value of the
        /// details analytics event.
        /// </summary>
        private readonly PolicyService _policyService;
        private readonly INavigationService _navigationService;
        private Risk _riskInformation = new Risk();
        private bool _selected;
        private int _devicesLinkedSelectedIndex;
        private DelegateCommand<string> _arrowTappedCommand;
        private AsyncCommand _manangeDevicesCommand;
        private string _lastSyncDate;
        private bool _showF2FOutbonus;
        private AsyncCommand _manageMyPolicyCommand;
        /// <summary>
        /// Rebuilt by each device or policy flow just before navigating, and passed along as the
        /// target page's analytics event data.
        /// </summary>
        private Dictionary<string, object> _analytics;
        /// <summary>
        /// Same instance as _analyticsService, cast with "as", so it stays null when the injected
        /// service is of another type; SetCombinedAnalytics and GoToDetailsAsync rely on it being a
        /// CombinedAnalyticsService.
        /// </summary>
        private readonly CombinedAnalyticsService _combinedAnalyticsService;

        public ICommand GoToDetailsCommand { get; }

        public string LastSyncDate
        {
            get => _lastSyncDate;
            set => SetProperty(ref _lastSyncDate, value);
        }

        public bool ShowF2FOutbonus
        {
            get => _showF2FOutbonus;
            set => SetProperty(ref _showF2FOutbonus, value);
        }

        public int DevicesLinkedSelectedIndex
        {
            get => _devicesLinkedSelectedIndex;
            set => SetProperty(ref _devicesLinkedSelectedIndex, value);
        }

        public DelegateCommand<string> ArrowTappedCommand
        {
            get => _arrowTappedCommand;
            set => SetProperty(ref _arrowTappedCommand, value);
        }

        public AsyncCommand ManangeDevicesCommand
        {
            get => _manangeDevicesCommand;
            set => SetProperty(ref _manangeDevicesCommand, value);
        }

        public AsyncCommand ManageMyPolicyCommand
        {
            get => _manageMyPolicyCommand;
            set => SetProperty(ref _manageMyPolicyCommand, value);
        }

        /// <summary>
        /// When false, GoToDetailsAsync returns before tracking or navigating, so the card no
        /// longer opens a detail page.
        /// </summary>
        public bool CanDrillDown { get; set; } = true;

        public RiskViewModel(IAnalyticsService analyticsService, INavigationService navigationService,
            IPopupNavigation popupNavigation, PolicyService policyService, AppConfigurationService appConfigurationService) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _policyService = policyService;
            _combinedAnalyticsService = _analyticsService as CombinedAnalyticsService;
            GoToDetailsCommand = new AsyncCommand(GoToDetailsAsync);
            ArrowTappedCommand = new DelegateCommand<string>(ArrowTapped);
            ManangeDevicesCommand = new AsyncCommand(async () => await GoToDeviceDetails());
            ManageMyPolicyCommand = new AsyncCommand(async () => await ManageMyPolicy());
            // The feature flag is read once during construction; nothing else here refreshes it.
            ShowF2FOutbonus = appConfigurationService.IsFeatureEnabled(Feature.F2FOUTbonus).Result;
        }

        /// <summary>
        /// Opens the policy view inside the embedded page, e.g. a risk key "AB1/7" gives the
        /// feature path "caltazo-life/AB1". The analytics "risk_key" is only the part after the
        /// slash, while the navigation parameter "RiskKey" is the full key.
        /// </summary>
        private async Task ManageMyPolicy()
        {
            _analytics = new Dictionary<string, object> {
                {"feature", "caltazo_life"},
                {"risk_key", _riskDetails.RiskKey},
                {"policy_number", _riskDetails.OTNumber}
            };

            await _navigationService.NavigateAsync<EmbeddedDeviceLinkingView>(new NavigationParameters
            {
                {"Title",  "CaltaZo Life"},
                {"RiskKey", _riskInformation?.RiskKey},
                {"FeatureUrl",  "caltazo-life/" + _riskDetails.OTNumber},
                {"AnalyticsEvent", "open_product_details_caltazo_life"},
                {"AnalyticsEventData", _analytics},
                {"SourceFeature", "caltazo_life"}
            }, false, false);
        }
        /// <summary>
        /// Opens the device management view for this risk; its feature path adds "/manage-device"
        /// after the policy number, e.g. "caltazo-life/AB1/manage-device".
        /// </summary>
        private async Task GoToDeviceDetails()
        {
            _analytics = new Dictionary<string, object> {
                {"feature", "caltazo_life"},
                {"risk_key", _riskInformation?.RiskKey},
                {"policy_number", _riskDetails.OTNumber}
            };

            // The event stays "link_a_device" when the linked-device list is null or empty, and
            // becomes "manage_device" only when it holds at least one device.
            var analyticsEventName = "link_a_device";
            if (_riskInformation?.WellnessLinkedDevices != null)
            {
                if (_riskInformation?.WellnessLinkedDevices.Count > 0)
                {
                    analyticsEventName = "manage_device";
                }
            }

            await _navigationService.NavigateAsync<EmbeddedDeviceLinkingView>(new NavigationParameters
            {
                {"Title", "Link a device"},
                {"RiskKey", _riskInformation?.RiskKey},
                {"AnalyticsEvent", analyticsEventName},
                {"AnalyticsEventData", _analytics},
                {"FeatureUrl", "caltazo-life/" + _riskDetails.OTNumber + "/manage-device"}
            }, false, false);
        }

        /// <summary>
        /// Steps the linked-devices carousel index by one. The comparison is case-sensitive, so
        /// only exactly "L" or "R" change it, and null, blank or other strings do nothing.
        /// </summary>
        private void ArrowTapped(string direction)
        {
            if (!string.IsNullOrWhiteSpace(direction))
            {
                if (direction.Equals("L"))
                {
                    DevicesLinkedSelectedIndex -= 1;
                    return;
                }

                if (direction.Equals("R"))
                {
                    DevicesLinkedSelectedIndex += 1;
                }
            }
        }

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }

        /// <summary>
        /// Assigning replaces the wrapped Risk without raising any change notification.
        /// </summary>
        public Risk RiskInformation { get => _riskInformation;
            set => _riskInformation = value;
        }

        /// <summary>
        /// Sets the route that the combined analytics service reports alongside later events.
        /// </summary>
        public void SetCombinedAnalytics(string value)
        {
            _combinedAnalyticsService.NavigationRoute = value;
        }

        public RiskTypeEnum? RiskType => RiskInformation.RiskType;
        /// <summary>
        /// Premium is formatted by ToFormattedCurrency with the policy number and 2, then followed
        /// by the frequency suffix, so a monthly premium ends in " pm" and an annual one in " pa".
        /// </summary>
        public string PremiumText => $"{Premium.ToFormattedCurrency(_riskDetails.OTNumber, 2)}{GetPaymentFrequencySuffix(PaymentFrequency)}";
        public string Details => "Not implemented yet";

        public bool ShowRiskStartDate => ShouldShowRiskStartDate();
        /// <summary>
        /// Formats as day without a leading zero, abbreviated month name and four-digit year. A
        /// missing start date is formatted as the default DateTime value instead of failing.
        /// </summary>
        public string RiskStartDate => RiskInformation.RiskStart.GetValueOrDefault().ToString("d MMM yyyy");
        /// <summary>
        /// Recomputed on every read from RiskKey, which must be non-null and contain at least one
        /// '/'. For "AB1/7", OTNumber is "AB1" and RiskKey is "7"; any further segments are
        /// ignored.
        /// </summary>
        private RiskDetails _riskDetails
        {
            get
            {
                var riskKeyArray = RiskInformation.RiskKey.Split('/');
                var otNumber = riskKeyArray[0] ?? string.Empty;
                var uniqueRiskNumber = riskKeyArray[1] ?? string.Empty;

                return new RiskDetails
                {
                    OTNumber = otNumber,
                    RiskKey = uniqueRiskNumber,
                    PaymentFrequency = GetPaymentFrequencySuffix(PaymentFrequency)
                };
            }
        }

        /// <summary>
        /// Like the other write-through properties below, the setter writes to the wrapped Risk,
        /// and the notification it raises carries the name "_riskInformation".
        /// </summary>
        public string Description
        {
            get => RiskInformation.Description;
            set
            {
                RiskInformation.Description = value;
                RaisePropertyChanged(nameof(_riskInformation));
            }
        }

        public string RiskTypeName
        {
            get => RiskInformation.RiskTypeDescription;
            set
            {
                RiskInformation.RiskTypeDescription = value;
                RaisePropertyChanged(nameof(_riskInformation));
            }
        }

        public string RiskSubType
        {
            get => RiskInformation.RiskSubType;
            set
            {
                RiskInformation.RiskSubType = value;
                RaisePropertyChanged(nameof(_riskInformation));
            }
        }

        public string RiskKey
        {
            get => RiskInformation.RiskKey;
            set
            {
                RiskInformation.RiskKey = value;
                RaisePropertyChanged(nameof(_riskInformation));
            }
        }

        public string RiskCode
        {
            get => RiskInformation.RiskCode;
            set
            {
                RiskInformation.RiskCode = value;
                RaisePropertyChanged(nameof(_riskInformation));
            }
        }

        /// <summary>
        /// Held on the view model, not on the Risk, and used only to pick the premium suffix.
        /// </summary>
        public PaymentFrequency PaymentFrequency { get; set; }

        public decimal Premium
        {
            get => RiskInformation.RiskPremium;
            set
            {
                RiskInformation.RiskPremium = value;
                RaisePropertyChanged(nameof(_riskInformation));
            }
        }

        /// <summary>
        /// Monthly maps to " pm" and Anually to " pa"; every other value gives an empty suffix.
        /// </summary>
        private string GetPaymentFrequencySuffix(PaymentFrequency paymentFrequency)
        {
            switch (paymentFrequency)
            {
                case Services.Api.Policy.PaymentFrequency.Monthly:
                    return " pm";
                case Services.Api.Policy.PaymentFrequency.Anually:
                    return " pa";
            }

            return string.Empty;
        }

        public string AdditionalDescription
        {
            get => RiskInformation.AdditionalDescription;
            set
            {
                RiskInformation.AdditionalDescription = value;
                RaisePropertyChanged(nameof(_riskInformation));
            }
        }

        /// <summary>
        /// Opens the detail page for the risk's type. It does nothing when the type is unknown or
        /// drill-down is off, and Selected stays true until navigation finishes or fails.
        /// </summary>
        private async Task GoToDetailsAsync()
        {
            var riskType = RiskInformation.RiskType;
            if (riskType == null || CanDrillDown == false)
            {
                return;
            }

            Selected = true;
            // The route is set before tracking so that the event's "route" value reads
            // "risk_detail_card".
            _combinedAnalyticsService.NavigationRoute = "risk_detail_card";
            // The event name ends with the enum member name, e.g. a Vehicle risk gives "Open
            // Product Details Vehicle", and "upcoming" is "1" or "0".
            _analyticsService.TrackEvent($"Open Product Details {Enum.GetName(typeof(RiskTypeEnum), RiskInformation.RiskType)}", new Dictionary<string, object> {
                {"risk_key", RiskInformation.RiskKey},
                {"risk_code", RiskInformation.RiskCode},
                {"upcoming", _policyService.ContainsUpcomingRisks ? "1" : "0" },
               {"route", _combinedAnalyticsService.NavigationRoute}
            });

            try
            {
                var parameters = new NavigationParameters
                {
                    { "RiskDetails", _riskDetails },
                    { "ShowRiskStartDate", ShowRiskStartDate },
                    { "RiskStartDate", RiskStartDate }
                };

                // Types that are not listed below, such as ones added to RiskTypeEnum later,
                // navigate nowhere, but they still reach the debug log.
                riskType = RiskInformation.RiskType;
                if (riskType != null)
                    switch (riskType)
                    {
                        case RiskTypeEnum.Vehicle:
                            await NavigateToDetailsAsync<VehicleDetailsView>("Vehicle error", parameters);
                            break;
                        case RiskTypeEnum.Buildings:
                            await NavigateToDetailsAsync<BuildingDetailsView>("Building risk error", parameters);
                            break;
                        case RiskTypeEnum.OutAndAbout:
                            await NavigateToDetailsAsync<OTHDetailsView>("OTH error", parameters);
                            break;
                        case RiskTypeEnum.LadyAtOut:
                            await NavigateToDetailsAsync<LadyAtOutDetailsView>("Error", parameters);
                            break;
                        case RiskTypeEnum.PersonalAccident:
                            await NavigateToDetailsAsync<PersonalAccidentDetailsView>("Personal Accident Error", parameters);
                            break;
                        case RiskTypeEnum.Trailer:
                            await NavigateToDetailsAsync<TrailerDetailsView>("Trailer error", parameters);
                            break;
                        case RiskTypeEnum.Watercraft:
                            await NavigateToDetailsAsync<WatercraftDetailsView>("Watercraft Error", parameters);
                            break;
                        case RiskTypeEnum.Caravan:
                            await NavigateToDetailsAsync<CaravanDetailsView>("Caravan Error", parameters);
                            break;
                        case RiskTypeEnum.MotorCycle:
                            await NavigateToDetailsAsync<MotorcycleDetailsView>("MotorCycle error", parameters);
                            break;
                        case RiskTypeEnum.Contents:
                            await NavigateToDetailsAsync<ContentDetailsView>("Contents Error", parameters);
                            break;
                        case RiskTypeEnum.Pet:
                            await NavigateToDetailsAsync<PetDetailsView>("Pet Details", parameters);
                            break;
                    }

                Log.Debug("Navigating to {RiskType}", RiskInformation.RiskType.ToString());
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Unable to navigate to risk details for {RiskType}", RiskInformation.RiskType.ToString());
                await _navigationService.ShowErrorAsync(ex, "Error");
            }
            finally
            {
                // Runs on every exit path after the early return, so the card's selection
                // highlight is cleared even after an error.
                Selected = false;
            }
        }

        /// <summary>
        /// Wraps navigation in the loading overlay. A failed result, as opposed to a thrown
        /// exception, shows the page-specific message together with a generic retry text.
        /// </summary>
        private async Task NavigateToDetailsAsync<T>(string errorMessage, INavigationParameters navigationParameters = null) where T : Page
        {
            await ShowLoading("Getting information...");

            var navigationResult = await _navigationService.NavigateAsync<T>(
                navigationParameters, false, false);

            await HideLoading();

            if (navigationResult.Success == false)
            {
                await _navigationService.ShowErrorAsync(navigationResult.Exception, errorMessage,
                    "Your request could not be completed. Please try again.");
            }
        }

        /// <summary>
        /// Both conditions must hold: the risk code must allow start-date changes, and the risk
        /// must be upcoming.
        /// </summary>
        private bool ShouldShowRiskStartDate()
        {
            return ClaimableTypeLookups.CanChangeStartDate(RiskInformation.RiskCode) && RiskInformation.IsUpcomingRisk;
        }
    }
}
