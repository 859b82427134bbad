/*
 * Shows the details of one motorcycle risk on a policy and lets the user open an update screen for
 * it. InitialiseData loads a MotorcycleInformation through the risk information service and
 * assigns it to Information, whose setter re-raises change notifications for every display
 * property that reads through it. The registration from the previous load is kept so it can be
 * compared with the new one. The update command passes the current values and the _onUpdate
 * callback to the update view, and that callback reloads this screen behind a loading indicator.
 */
using System.Collections.Generic;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Telematics;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    public class MotorcycleDetailsViewModel : BaseRiskDetailsViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Given to the update view so that view can make this screen reload without reaching the
        /// private RefreshData.
        /// </summary>
        private readonly Func<Task> _onUpdate;
        /// <summary>
        /// Stored rather than computed from Information, so it only changes when SetValueChoice
        /// runs after a successful load.
        /// </summary>
        private string _valueChoice;
        private MotorcycleInformation _information;
        /// <summary>
        /// Registration from the last successful load; it is null before the first one.
        /// </summary>
        private string _registrationNumber;
        public ICommand UpdateDetailsCommand { get; }

        public MotorcycleDetailsViewModel(IAnalyticsService analyticsService,
                                          PolicyService policyService,
                                          IEventAggregator eventAggregator,
                                          INavigationService navigationService,
                                          IPopupNavigation popupNavigation,
                                          IRiskInformationService riskInformationService) : base(eventAggregator, popupNavigation, navigationService, analyticsService, policyService, riskInformationService)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            // Starts with an empty instance so the expression-bodied getters can be read before
            // any data arrives.
            Information = new MotorcycleInformation();
            _onUpdate = async () =>
            {
                await RefreshData();
            };

            UpdateDetailsCommand = new AsyncCommand(UpdateVehicleDetails);
        }

        public MotorcycleInformation Information
        {
            get => _information;
            set
            {
                // The result of SetProperty is ignored, so the notifications below are raised even
                // when the same instance is assigned again.
                _ = SetProperty(ref _information, value);

                RaisePropertyChanged(nameof(RiskDescription));
                RaisePropertyChanged(nameof(RegistrationNumber));
                RaisePropertyChanged(nameof(TotalRiskPremium));
                RaisePropertyChanged(nameof(Owner));
                RaisePropertyChanged(nameof(RegularDriver));
                RaisePropertyChanged(nameof(CoverType));
                RaisePropertyChanged(nameof(Usage));
                RaisePropertyChanged(nameof(ValueChoice));
                RaisePropertyChanged(nameof(BasicExcess));
                RaisePropertyChanged(nameof(EngineNumber));
                RaisePropertyChanged(nameof(ChassisNumber));
                RaisePropertyChanged(nameof(DayTimeStorage));
                RaisePropertyChanged(nameof(DayTimeSuburb));
                RaisePropertyChanged(nameof(NightTimeStorage));
                RaisePropertyChanged(nameof(NightTimeStreet));
                RaisePropertyChanged(nameof(NightTimeSuburb));
            }
        }

        public async override Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Motorcycle Details View", "Risks", null);

            await base.InitializeAsync(parameters);
        }

        protected override async Task InitialiseData()
        {
            try
            {
                // If this call throws, Information keeps its previous value and the steps after it
                // are skipped.
                Information = await _riskInformationService.GetMotorcycleInformation(PolicyNumber, RiskKey);

                // This must run before _registrationNumber is overwritten, because it compares the
                // old value with the new one. On the first load the old value is null.
                await RefreshIfNecessary(_registrationNumber, RegistrationNumber);

                _registrationNumber = RegistrationNumber;
                // Runs after Information is replaced, because it reads the new ValueChoice.
                SetValueChoice();
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex);
            }
        }

        private async Task RefreshData()
        {
            // InitialiseData shows its own errors and returns normally, so HideLoading is still
            // reached after a failed load.
            await ShowLoading("Getting motorcycle information...");
            await InitialiseData();
            await HideLoading();
        }

        public string RiskDescription =>
            Information.RiskDescription;
        public string RegistrationNumber =>
            Information.RegistrationNumber;
        /// <summary>
        /// The premium is formatted to two decimals, and the payment frequency text is appended
        /// directly after it with no separator.
        /// </summary>
        public string TotalRiskPremium =>
            $"{Information.TotalRiskPremium.ToFormattedCurrency(PolicyNumber, 2)}{PaymentFrequency}";
        /// <summary>
        /// Null parts become empty strings but the spaces remain. For example, a null title with
        /// "Ann" and "Lee" gives " Ann Lee".
        /// </summary>
        public string Owner =>
            $"{Information.OwnerTitle} {Information.OwnerName} {Information.OwnerSurname}";
        public string RegularDriver =>
            $"{Information.RegularDriverTitle} {Information.RegularDriverName} {Information.RegularDriverSurname}";
        public string CoverType =>
            Information.CoverType;
        public string Usage =>
            Information.Usage;
        public string ValueChoice
        {
            get => _valueChoice;
            set => SetProperty(ref _valueChoice, value);
        }
        public string BasicExcess =>
            Information.BasicExcess.ToFormattedCurrency(PolicyNumber, 2);
        /// <summary>
        /// A null or empty value is shown as "N/A", and that same display text is what the update
        /// view receives.
        /// </summary>
        public string EngineNumber => string.IsNullOrEmpty(Information.EngineNumber) ? "N/A" : Information.EngineNumber;
        public string ChassisNumber => string.IsNullOrEmpty(Information.ChassisNumber) ? "N/A" : Information.ChassisNumber;
        public string DayTimeStorage =>
            Information.DayTimeStorage;
        public string DayTimeSuburb =>
            Information.DayTimeSuburb;
        public string NightTimeStorage =>
            Information.NightTimeStorage;
        public string NightTimeStreet =>
            Information.NightTimeStreet;
        public string NightTimeSuburb =>
            Information.NightTimeSuburb;

        /// <summary>
        /// Records the source screen in analytics before running the base behaviour.
        /// </summary>
        protected override async Task RequestAChange()
        {
            _analyticsService.TrackEvent("Open Request a Change", new Dictionary<string, object>()
            {
                { "Source", "Motorcycle Details View" }
            });
            await base.RequestAChange();
        }

        private async Task UpdateVehicleDetails()
        {
            _analyticsService.TrackEvent("Tap Update Motorcycle Details Button", new Dictionary<string, object>()
            {
                { "Source", "Motorcycle Details View" }
            });

            // The premium is passed as the raw value rather than the formatted string, and the
            // policy number is passed under the key "OtNumber".
            await _navigationService.NavigateAsync<UpdateVehicleDetailsView>(new NavigationParameters
            {
                { "ChassisNumber", ChassisNumber },
                { "EngineNumber", EngineNumber },
                { "PaymentFrequency", PaymentFrequency },
                { "RiskDescription", RiskDescription },
                { "RegistrationNumber", RegistrationNumber },
                { "TotalRiskPremium", Information.TotalRiskPremium },
                { "RiskKey", RiskKey },
                { "OtNumber", PolicyNumber },
                { "UpdateAction", _onUpdate },
            }, false, false);
        }

        private void SetValueChoice()
        {
            // The check ignores case. For example, "Retail" becomes "Retail *", while "Nominated
            // value" contains "nominated" and stays unchanged.
            ValueChoice = $"{Information.ValueChoice}{(Information.ValueChoice.ToLower().Contains("nominated") ? "" : " *")}";
        }
    }
}
