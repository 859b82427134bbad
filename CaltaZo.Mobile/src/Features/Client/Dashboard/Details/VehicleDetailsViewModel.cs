/*
 * Backs the detail screen for one vehicle risk on a policy and turns the fetched
 * VehicleInformation into display strings and lists. InitialiseData, an override of the base hook,
 * loads VehicleInformation from the risk information service and looks up the owning product in
 * the policy service's cached policy data. Assigning VehicleInformation raises change
 * notifications for every derived property, and those properties recompute from it on each read.
 * The commands track analytics and open the update, schedule, change, claim and motor-warranty
 * screens. The update screen receives a callback that reloads this view model through RefreshData.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Client.Assist.Sales;
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Client.Documents;
using CaltaZo.Mobile.Features.Client.RequestAChange;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Interfaces;
using CaltaZo.Mobile.Services.Api.Policy;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Services.AppConfiguration;
using Feature = CaltaZo.Mobile.Features.Deeplinking.Feature;


namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    public class VehicleDetailsViewModel : BaseRiskDetailsViewModel
    {
        #region Services

        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IClaimCaptureService _claimCaptureService;
        /// <summary>
        /// Holds the injected analytics service viewed as CombinedAnalyticsService; the `as` cast
        /// yields null when the injected instance is of another type, and SubmitMotorWarranty
        /// writes to it.
        /// </summary>
        private readonly CombinedAnalyticsService _combinedAnalyticsService;
        private readonly AppConfigurationService _appConfigurationService;
        #endregion
        /// <summary>
        /// Reload callback handed to the update screen as a navigation parameter, so that screen
        /// can make this view model fetch its data again.
        /// </summary>
        private readonly Func<Task> _onUpdate;
        private VehicleInformation _vehicleInformation;
        /// <summary>
        /// Registration number from the previous load, compared with the new one in InitialiseData;
        /// it is null before the first load completes.
        /// </summary>
        private string _registrationNumber;
        /// <summary>
        /// Set by GetRiskInformation; MakeAChange and GetSchedule read PolicyHolder and ProductKey
        /// from it, so those commands depend on a successful InitialiseData.
        /// </summary>
        private Product _product;
        private bool _isOtherListEmpty;
        private bool _showMotorWarranty;
        #region Constructor

        public VehicleDetailsViewModel(IAnalyticsService analyticsService,
            PolicyService policyService,
            IEventAggregator eventAggregator,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IClaimCaptureService claimCaptureService,
            IRiskInformationService riskInformationService,
            AppConfigurationService appConfigurationService) : base(eventAggregator, popupNavigation, navigationService, analyticsService, policyService, riskInformationService)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _claimCaptureService = claimCaptureService;
            _combinedAnalyticsService = _analyticsService as CombinedAnalyticsService;
            _appConfigurationService = appConfigurationService;

            // Assigning through the property rather than the field fires the setter's change
            // notifications once before any data is loaded.
            VehicleInformation = new VehicleInformation();

            // Wraps RefreshData in a Func<Task> so it can travel inside NavigationParameters.
            _onUpdate = async () => await RefreshData();

            UpdateDetailsCommand = new AsyncCommand(
                UpdateVehicleDetails);

            GetScheduleCommand = new AsyncCommand(
               GetSchedule);

            MakeAChangeCommand = new AsyncCommand(
                MakeAChange);

            SubmitClaimCommand = new AsyncCommand(
                SubmitClaim);

            SubmitMotorWarrantyCommand = new AsyncCommand(
                SubmitMotorWarranty);
        }
        #endregion
        #region Overrides

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Vehicle Details View", "Risks");

            // The feature flag is read before base initialization runs.
            await ConfigureFeatures();

            await base.InitializeAsync(parameters);

            // Raised again after base initialization because TotalRiskPremium and BasicExcess
            // format with PolicyNumber and PaymentFrequency, which are not set by this class.
            RaisePropertyChanged(nameof(TotalRiskPremium));
            RaisePropertyChanged(nameof(BasicExcess));
            
            // A quote URL sets IsOtherListEmpty to true, and nothing here sets it back to false,
            // so it stays true on later loads of this instance.
            if (!string.IsNullOrEmpty(VehicleInformation?.ExtraCoverQuotes?.MotorWarrantyQuoteUrl))
            {
                IsOtherListEmpty = true;
            }
        }

        public async Task ConfigureFeatures()
        {
            ShowMotorWarranty = await _appConfigurationService.IsFeatureEnabled(Feature.MotorWarranty);
        }
        protected override async Task InitialiseData()
        {
            try
            {
                // Order matters: the vehicle is fetched first, then the product lookup, then the
                // registration comparison, which needs the new RegistrationNumber derived from the
                // fetched data.
                VehicleInformation = await _riskInformationService.GetVehicleInformation(PolicyNumber, RiskKey);
                GetRiskInformation();
                await RefreshIfNecessary(_registrationNumber, RegistrationNumber);
                // Stored only after RefreshIfNecessary so the next load compares against this
                // value.
                _registrationNumber = RegistrationNumber;
                // Enum.GetName returns "Vehicle", so the event name ends in "_vehicle_Vehicle".
                _analyticsService.TrackEvent($"open_product_details_vehicle_{Enum.GetName(typeof(RiskTypeEnum), RiskTypeEnum.Vehicle)}", new Dictionary<string, object> {
                    { "other_cover_options", "MW"}
                });
            }
            catch (Exception e)
            {
                // Any failure in the fetch, lookup or refresh shows an error and sends the user
                // back to the root page.
                await _navigationService.ShowErrorAsync(e, "Error", behaviour: PageBehaviour.BackToRoot);
            }
        }

        private void GetRiskInformation()
        {
            // FirstOrDefault gives null when no policy matches PolicyNumber, and the next line
            // then throws, which lands in InitialiseData's error handler.
            var policy = _policyService.PolicyInformation.Policies.FirstOrDefault(x => x.PolicyNumber.Equals(PolicyNumber));
            // Risk keys on products are in the compound form PolicyNumber/RiskKey; for policy "P1"
            // and risk key "3" the match is against "P1/3".
            _product = policy.Products.FirstOrDefault(x => x.Risks.Any(y => y.RiskKey.Equals(PolicyNumber + "/" + RiskKey)));
        }

        private async Task SubmitMotorWarranty()
        {
            try
            {
                // Only ExtraCoverQuotes is checked here; the quote URL passed below is not checked
                // for null or empty.
                if (VehicleInformation?.ExtraCoverQuotes != null)
                {
                    _analyticsService.TrackEvent("add_mw_product_details_vehicle",
                        new Dictionary<string, object>
                        {
                            {"risk_code", "VEH"},
                            {"risk_key", PolicyNumber+"/"+ RiskKey},
                            {"policy_number", PolicyNumber},
                            {"feature", "motor_warranty"},
                            {"route", "risk_detail_card"}
                        });

                    // Tags the analytics service with this source before navigating to the
                    // embedded sales page.
                    _combinedAnalyticsService.NavigationSource = "add_mw_product_details_vehicle";

                    await _navigationService
                            .NavigateAsync<SalesEmbeddedView>(new NavigationParameters
                            {
                                {"PageTitle", "Motor Warranty"},
                                {"URL", VehicleInformation?.ExtraCoverQuotes.MotorWarrantyQuoteUrl },
                                {"risk_key", PolicyNumber+"/"+ RiskKey},
                                {"policy_number", PolicyNumber}
                            });
                    // Returns so the error below is shown only when no quotes were loaded.
                    return;
                }
                // With no quotes loaded, an error is shown and the current page is popped.
                await _navigationService
                    .ShowErrorAsync(
                        "Motor Warranty",
                        "Unable to start cover",
                        "Error fetching Extra Cover Quotes",
                        behaviour: PageBehaviour.Pop);
            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e, "Error fetching Extra Cover Quotes");
            }
        }
        #endregion

        #region Functions

        private async Task MakeAChange()
        {
            _analyticsService.TrackEvent("make_a_change_open", new Dictionary<string, object>
            {
                { "location", "dashboard_navigator" }
            });

            // Reads _product, so this needs InitialiseData to have found a matching product.
            await _navigationService
                .NavigateAsync<MakeAChangeDashboardView>(new NavigationParameters
                {
                    { "NavigationRoute", "risk_detail_card" },
                    { "ClientName", _product.PolicyHolder }
                });
        }

        private async Task SubmitClaim()
        {
            try
            {
                // Loading is shown before the risk fetch; the finally block hides it on every
                // path, including failures.
                await ShowLoading();

                // The claim service is queried with the same compound PolicyNumber/RiskKey form
                // used in GetRiskInformation.
                RiskItem vehicle = await _claimCaptureService.GetRisk(PolicyNumber + "/" + RiskKey);

                var list = new List<RiskItem>();
                list.Add(vehicle);
                // SelectClaimView is opened with no navigation parameters.
                var result = await _navigationService.NavigateAsync<SelectClaimView>();

                // A navigation failure is reported through the result rather than thrown, so it
                // gets its own error dialog.
                if (!result.Success)
                {
                    await _navigationService.ShowErrorAsync(result.Exception, "Claim Types Error", "Your request could not be completed. Please try again.");
                }
            }
            catch (Exception e)
            {
                // Exceptions from the fetch or navigation are only logged; the user sees no
                // message for them.
                Log.Error(e, "Error navigating to Claim Capture");
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task GetSchedule()
        {
            // The product key comes from _product, so this also depends on a prior successful
            // load.
            await _navigationService
                .NavigateAsync<RequestDocumentsView>(new NavigationParameters
                {
                    { "PolicyNumber", PolicyNumber },
                    { "DocumentType", "FAC01" },
                    { "ProductKey", _product.ProductKey }
                });
        }

        private async Task RefreshData()
        {
            // There is no try/finally here; InitialiseData catches its own exceptions, so
            // HideLoading is still reached after those.
            await ShowLoading("Getting vehicle information...");
            await InitialiseData();
            await HideLoading();
        }
        #endregion

        #region Properties
        public string RiskDescription => VehicleInformation?.RiskDescription;
        public string RegistrationNumber => VehicleInformation?.RegistrationNumber;
        /// <summary>
        /// When VehicleInformation is null the first operand is null and the result is just
        /// PaymentFrequency.
        /// </summary>
        public string TotalRiskPremium => VehicleInformation?.TotalRiskPremium.ToFormattedCurrency(PolicyNumber) + PaymentFrequency;

        /// <summary>
        /// Null name parts become empty strings, so missing data yields two spaces rather than
        /// null.
        /// </summary>
        public string Owner => VehicleInformation?.OwnerTitle + " " + VehicleInformation?.OwnerName + " " + VehicleInformation?.OwnerSurname;
        public string RegularDriver => VehicleInformation?.RegularDriverTitle + " " + VehicleInformation?.RegularDriverName + " " + VehicleInformation?.RegularDriverSurname;
        public string CoverType => VehicleInformation?.CoverType;
        public string Usage => VehicleInformation?.Usage;
        public string ValueChoice => VehicleInformation?.ValueChoice;
        public bool IsOtherListEmpty
        {
            get => _isOtherListEmpty;
            set => SetProperty(ref _isOtherListEmpty, value);
        }
        public bool ShowMotorWarranty
        {
            get => _showMotorWarranty;
            set => SetProperty(ref _showMotorWarranty, value);
        }

        public string BasicExcess => VehicleInformation?.BasicExcess.ToFormattedCurrency(PolicyNumber);

        /// <summary>
        /// Falls back to "N/A" for null or empty; the update screen receives this display value,
        /// including "N/A".
        /// </summary>
        public string EngineNumber => string.IsNullOrEmpty(VehicleInformation?.EngineNumber)
            ? "N/A"
            : VehicleInformation?.EngineNumber;
        public string ChassisNumber => string.IsNullOrEmpty(VehicleInformation?.ChassisNumber)
            ? "N/A"
            : VehicleInformation?.ChassisNumber;
        public string Colour => VehicleInformation?.Colour;
        /// <summary>
        /// Builds a new collection on each read; the view gets a single "None" entry when the list
        /// is null or empty.
        /// </summary>
        public ObservableCollection<string> Modifications
        {
            get
            {
                var modifications = new ObservableCollection<string>();

                if (VehicleInformation?.Modifications != null && VehicleInformation?.Modifications?.Count() > 0)
                    foreach (var item in VehicleInformation.Modifications)
                    {
                        modifications.Add(item.Description);
                    }
                else modifications.Add(("None"));
                return modifications;
            }
        }

        /// <summary>
        /// Writes formatted text back onto the OtherCover objects held by VehicleInformation, so
        /// each read formats the same shared instances again, and the view sees the changes there
        /// too.
        /// </summary>
        public ObservableCollection<OtherCover> OtherCoverList
        {
            get
            {
                var culInfo = CultureInfo.InvariantCulture;
                var otherCoverList = new ObservableCollection<OtherCover>();

                if (VehicleInformation?.OtherCovers != null && VehicleInformation.OtherCovers.Count > 0)
                {
                    foreach (var otherCover in VehicleInformation.OtherCovers)
                    {
                        otherCover.ExcessValue = otherCover?.Excess.ToFormattedCurrency(PolicyNumber);
                        otherCover.PremiumValue = $"{otherCover?.Premium.ToFormattedCurrency(PolicyNumber)}{PaymentFrequency}";

                        // Parsing uses the invariant culture; when parsing fails, value is 0 and
                        // OutsuredValue keeps its original text.
                        decimal.TryParse(otherCover.OutsuredValue,
                            NumberStyles.Any,
                            culInfo,
                            out var value);
                        // A parsed zero also leaves the original text unchanged.
                        if (value != 0)
                            otherCover.OutsuredValue = value.ToFormattedCurrency(PolicyNumber);
                        otherCoverList.Add(otherCover);
                    }
                }
                return otherCoverList;
            }
        }

        /// <summary>
        /// Unlike OtherCoverList, an empty or null source yields one placeholder entry with the
        /// cover text "None".
        /// </summary>
        public ObservableCollection<DiffExcess> DifferentExcessList
        {
            get
            {
                var diffExcessList = new ObservableCollection<DiffExcess>();

                if (VehicleInformation?.DifferentExcesses != null && VehicleInformation.DifferentExcesses.Count > 0)
                {
                    foreach (var diffExcess in VehicleInformation.DifferentExcesses)
                    {
                        diffExcess.DifferentExcessValue = $"{diffExcess?.DifferentExcess.ToFormattedCurrency(PolicyNumber)}";
                        diffExcessList.Add(diffExcess);
                    }
                }
                else diffExcessList.Add(new DiffExcess() { DifferentExcessCover = "None" });
                return diffExcessList;
            }
        }
        public string DayTimeStorage => VehicleInformation?.DayTimeStorage;
        public string DayTimeSuburb => VehicleInformation?.DayTimeSuburb;
        public string NightTimeStorage => VehicleInformation?.NightTimeStorage;
        public string NightTimeStreet => VehicleInformation?.NightTimeStreet;
        public string NightTimeSuburb => VehicleInformation?.NightTimeSuburb;

        public ICommand UpdateDetailsCommand { get; }
        public ICommand GetScheduleCommand { get; }
        public ICommand MakeAChangeCommand { get; }
        public ICommand SubmitClaimCommand { get; }
        public ICommand SubmitMotorWarrantyCommand { get; }

        /// <summary>
        /// Every property that reads VehicleInformation must be listed in this setter or the view
        /// will not refresh it; IsOtherListEmpty and ShowMotorWarranty have their own fields and
        /// are not raised here.
        /// </summary>
        public VehicleInformation VehicleInformation
        {
            get => _vehicleInformation;
            set
            {
                SetProperty(ref _vehicleInformation, value);

                // These notifications fire even when SetProperty sees the same reference and
                // reports no change.
                RaisePropertyChanged(nameof(RegistrationNumber));
                RaisePropertyChanged(nameof(TotalRiskPremium));
                RaisePropertyChanged(nameof(NightTimeStorage));
                RaisePropertyChanged(nameof(RiskDescription));
                RaisePropertyChanged(nameof(ValueChoice));
                RaisePropertyChanged(nameof(NightTimeStreet));
                RaisePropertyChanged(nameof(NightTimeSuburb));
                RaisePropertyChanged(nameof(DayTimeStorage));
                RaisePropertyChanged(nameof(DayTimeSuburb));
                RaisePropertyChanged(nameof(RegularDriver));
                RaisePropertyChanged(nameof(ChassisNumber));
                RaisePropertyChanged(nameof(Modifications));
                RaisePropertyChanged(nameof(EngineNumber));
                RaisePropertyChanged(nameof(BasicExcess));
                RaisePropertyChanged(nameof(CoverType));
                RaisePropertyChanged(nameof(Colour));
                RaisePropertyChanged(nameof(Owner));
                RaisePropertyChanged(nameof(Usage));
                RaisePropertyChanged(nameof(DifferentExcessList));
                RaisePropertyChanged(nameof(OtherCoverList));

            }
        }
        #endregion

        /// <summary>
        /// Opens the update screen with the current display values and the reload callback.
        /// </summary>
        private async Task UpdateVehicleDetails()
        {
            _analyticsService.TrackEvent("Tap Update Vehicle Details Button", new Dictionary<string, object>(1)
            {
                { "Source", "Vehicle Details View" },
            });

            // TotalRiskPremium is passed as the raw value rather than the formatted string, and
            // PolicyNumber goes under the key "OtNumber".
            await _navigationService.NavigateAsync<UpdateVehicleDetailsView>(new NavigationParameters
            {
                { "ChassisNumber", ChassisNumber },
                { "EngineNumber", EngineNumber },
                { "PaymentFrequency", PaymentFrequency },
                { "RiskDescription", RiskDescription },
                { "RegistrationNumber", RegistrationNumber },
                { "TotalRiskPremium", VehicleInformation?.TotalRiskPremium },
                { "RiskKey",  RiskKey},
                { "OtNumber",  PolicyNumber},
                { "UpdateAction", _onUpdate }
            });
        }

        /// <summary>
        /// Records the analytics event first, then defers to the base implementation for the actual
        /// request flow.
        /// </summary>
        protected override async Task RequestAChange()
        {
            _analyticsService.TrackEvent("Open Request a Change", new Dictionary<string, object>(1)
             {
                 { "Source", "Vehicle Details View" },
             });

            await base.RequestAChange();
        }
    }
}
