/*
 * Shows one caravan risk on a policy. It loads a CaravanInformation record from the risk
 * information service and exposes its fields as display strings. From this screen the user can
 * open a change request or an update screen. Replacing Information raises change notifications for
 * every derived property, so bound views re-read them all together. The update screen gets a
 * callback that reloads the data under a loading indicator when it is invoked, and analytics
 * events are tracked on view, on requesting a change and on tapping update.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;


using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    public class CaravanDetailsViewModel : BaseRiskDetailsViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// This callback is handed to the update screen as "UpdateAction"; invoking it runs
        /// RefreshData.
        /// </summary>
        private readonly Func<Task> _onUpdate;
                       
        public ICommand UpdateDetailsCommand { get; }

        private string _registrationNumber;
        /// <summary>
        /// Starts as an empty record so the derived properties have something to read before the
        /// first load completes.
        /// </summary>
        private CaravanInformation _information = new CaravanInformation();

        public CaravanDetailsViewModel(IAnalyticsService analyticsService,
            PolicyService policyService,
            IEventAggregator eventAggregator,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IRiskInformationService riskInformationService)
            : base(eventAggregator, popupNavigation, navigationService, analyticsService, policyService, riskInformationService)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            Information = new CaravanInformation();

            _onUpdate = async () =>
            {
                await RefreshData();
            };

            UpdateDetailsCommand = new AsyncCommand(UpdateVehicleDetails);
        }

        public CaravanInformation Information
        {
            get => _information;
            // Every display property below reads Information, so each is raised here by name; a
            // new computed property must be added to this list or bound views will keep its stale
            // value.
            set
            {
                SetProperty(ref _information, value);

                RaisePropertyChanged(nameof(RegistrationNumber));
                RaisePropertyChanged(nameof(AccessoriesValue));
                RaisePropertyChanged(nameof(TotalRiskPremium));
                RaisePropertyChanged(nameof(RiskDescription));
                RaisePropertyChanged(nameof(TotalSumInsured));
                RaisePropertyChanged(nameof(NightTimeStreet));
                RaisePropertyChanged(nameof(NightTimeSuburb));
                RaisePropertyChanged(nameof(ChassisNumber));
                RaisePropertyChanged(nameof(CaravanValue));
                RaisePropertyChanged(nameof(BasicExcess));
                RaisePropertyChanged(nameof(CoverType));
                RaisePropertyChanged(nameof(Owner));
                RaisePropertyChanged(nameof(Usage));
            }
        }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Caravan Details View", "Risks");

            await base.InitializeAsync(parameters);

        }

        protected override async Task InitialiseData()
        {
            try
            {
                Information = await _riskInformationService.GetCaravanInformation(PolicyNumber, RiskKey);

                // Passes the registration number from the previous load, which is null on the
                // first load, together with the newly loaded one.
                await RefreshIfNecessary(_registrationNumber, RegistrationNumber);

                // Stored only after the check, so the next load compares against this one.
                _registrationNumber = RegistrationNumber;
            }
            catch (Exception ex)
            {
                // Failures from the fetch or the refresh check are shown to the user rather than
                // rethrown; if the fetch threw, Information keeps its previous record.
                await _navigationService.ShowErrorAsync(ex);
            }
        }

        /// <summary>
        /// Because InitialiseData catches its own exceptions, HideLoading is still reached after a
        /// failed load.
        /// </summary>
        private async Task RefreshData()
        {
            await ShowLoading("Getting caravan information...");

            await InitialiseData();

            await HideLoading();
        }

        public string RiskDescription => Information.RiskDescription;

        public string RegistrationNumber => Information.RegistrationNumber;

        /// <summary>
        /// The currency-formatted premium with PaymentFrequency appended directly, with no
        /// separator added here.
        /// </summary>
        public string TotalRiskPremium => Information.TotalRiskPremium.ToFormattedCurrency(PolicyNumber) + PaymentFrequency;

        /// <summary>
        /// Joined with single spaces, so a null or empty part leaves an extra space in the result.
        /// </summary>
        public string Owner => $"{Information.OwnerTitle} {Information.OwnerName} {Information.OwnerSurname}";

        public string CoverType => Information.CoverType;

        public string Usage => Information.Usage;

        /// <summary>
        /// A null or empty chassis number becomes "N/A", and that display value is what
        /// UpdateVehicleDetails passes on.
        /// </summary>
        public string ChassisNumber => string.IsNullOrEmpty(Information.ChassisNumber) ? "N/A" : Information.ChassisNumber;

        public string CaravanValue => Information.CaravanValue.ToFormattedCurrency(PolicyNumber);

        public string AccessoriesValue => Information.AccessoriesValue.ToFormattedCurrency(PolicyNumber);

        public string TotalSumInsured => Information.TotalSumInsured.ToFormattedCurrency(PolicyNumber);

        public string BasicExcess => Information.BasicExcess.ToFormattedCurrency(PolicyNumber);

        public string NightTimeStreet => Information.NightTimeStreet;

        public string NightTimeSuburb => Information.NightTimeSuburb;

        protected override async Task RequestAChange()
        {
            _analyticsService.TrackEvent("Open Request a Change", new Dictionary<string, object>
            {
                {"Source", "Caravan Details View"}
            });

            await base.RequestAChange();
        }

        private async Task UpdateVehicleDetails()
        {
            _analyticsService.TrackEvent("Tap Update Caravan Details Button", new Dictionary<string, object>
            {
                {"Source", "Caravan Details View"}
            });

            // Most values are the formatted display strings, but TotalRiskPremium is the raw value
            // and "OtNumber" carries the policy number.
            await _navigationService.NavigateAsync<UpdateVehicleDetailsView>(new NavigationParameters
            {
                { "ChassisNumber", ChassisNumber },
                { "PaymentFrequency" , PaymentFrequency},
                { "RiskDescription", RiskDescription },
                { "RegistrationNumber", RegistrationNumber },
                { "TotalRiskPremium", Information.TotalRiskPremium },
                { "RiskKey", RiskKey },
                { "OtNumber", PolicyNumber },
                { "UpdateAction", _onUpdate },
                { "IsTrailer", true }
            });
        }
    }
}
