using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    public class TrailerDetailsViewModel : BaseRiskDetailsViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private TrailerInformation _information = new TrailerInformation();

        public ICommand UpdateDetailsCommand { get; }
        public TrailerInformation Information
        {
            get => _information;
            set
            {
                SetProperty(ref _information, value);
                // Every display property below reads through Information, so each must be raised
                // here or the bound labels keep showing the old trailer.
                RaisePropertyChanged(nameof(RiskDescription));
                RaisePropertyChanged(nameof(RegistrationNumber));
                RaisePropertyChanged(nameof(TotalRiskPremium));
                RaisePropertyChanged(nameof(Owner));
                RaisePropertyChanged(nameof(CoverType));
                RaisePropertyChanged(nameof(Usage));
                RaisePropertyChanged(nameof(TrailerValue));
                RaisePropertyChanged(nameof(AccessoriesValue));
                RaisePropertyChanged(nameof(TotalSumInsured));
                RaisePropertyChanged(nameof(BasicExcess));
                RaisePropertyChanged(nameof(ChassisNumber));
                RaisePropertyChanged(nameof(NightTimeStreet));
                RaisePropertyChanged(nameof(NightTimeSuburb));
            }
        }

        private readonly Func<Task> _onUpdate;
        private string _registrationNumber;

        public TrailerDetailsViewModel(
            IAnalyticsService analyticsService,
            PolicyService policyService,
            IEventAggregator eventAggregator,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IRiskInformationService riskInformationService)
            : base(eventAggregator, popupNavigation, navigationService, analyticsService, policyService, riskInformationService)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            // Set through the property so every bound field is notified of the empty default
            // before any data loads.
            Information = new TrailerInformation();
            // Handed to the update screen as "UpdateAction" so it can reload this view after the
            // trailer's details are saved.
            _onUpdate = async () =>
            {
                await RefreshData();
            };
            UpdateDetailsCommand = new AsyncCommand(UpdateVehicleDetails);
        }

        public override async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Trailer Details View", "Risks");
            await base.InitializeAsync(parameters);
            // Raised again after the base initialisation because both values are formatted with
            // PolicyNumber, and the premium also appends PaymentFrequency.
            RaisePropertyChanged(nameof(this.TotalRiskPremium));
            RaisePropertyChanged(nameof(this.BasicExcess));
        }

        protected override async Task InitialiseData()
        {
            // A failed load shows an error and leaves the previous Information in place rather
            // than throwing out of the command.
            try
            {
                Information = await _riskInformationService.GetTrailerInformation(PolicyNumber, RiskKey);
                // Compares the registration number from the previous load with the one just
                // fetched; on the first load the previous value is still null.
                await this.RefreshIfNecessary(_registrationNumber, RegistrationNumber);
                // Stored after the comparison so the next refresh compares against this load's
                // registration number.
                _registrationNumber = this.RegistrationNumber;


            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync(e);
            }
        }

        /// <summary>
        /// Used by the update callback; shows a loading indicator around the reload.
        /// </summary>
        private async Task RefreshData()
        {
            await ShowLoading("Getting trailer information...");
            await InitialiseData();
            await HideLoading();
        }

        public string RiskDescription => Information.RiskDescription;

        public string RegistrationNumber => Information.RegistrationNumber;

        public string TotalRiskPremium => Information.TotalRiskPremium.ToFormattedCurrency(PolicyNumber) + PaymentFrequency;

        /// <summary>
        /// With all three parts null this yields two spaces rather than an empty string.
        /// </summary>
        public string Owner => $"{Information.OwnerTitle} {Information.OwnerName} {Information.OwnerSurname}";

        public string CoverType => Information.CoverType;

        public string Usage => Information.Usage;

        public string TrailerValue => Information.TrailerValue.ToFormattedCurrency(PolicyNumber);

        public string AccessoriesValue => Information.AccessoriesValue.ToFormattedCurrency(PolicyNumber);

        public string TotalSumInsured => Information.TotalSumInsured.ToFormattedCurrency(PolicyNumber);

        public string BasicExcess => Information.BasicExcess.ToFormattedCurrency(PolicyNumber);

        /// <summary>
        /// Shows "N/A" when the chassis number is null or empty, and this text is also what gets
        /// passed on to the update screen.
        /// </summary>
        public string ChassisNumber => !string.IsNullOrEmpty(Information.ChassisNumber) ? Information.ChassisNumber : "N/A";

        public string NightTimeStreet => Information.NightTimeStreet;

        public string NightTimeSuburb => Information.NightTimeSuburb;

        protected override async Task RequestAChange()
        {
            _analyticsService.TrackEvent("Open Request a Change", new Dictionary<string, object>
                {
                    {"Source", "Trailer Details View"},
                });
            await base.RequestAChange();
        }

        private async Task UpdateVehicleDetails()
        {
            _analyticsService.TrackEvent("Tap Update Trailer Details Button", new Dictionary<string, object>
                {
                    {"Source", "Trailer Details View"}
                });

            var parameters = new NavigationParameters()
            {
                { "ChassisNumber", ChassisNumber },
                { "PaymentFrequency",PaymentFrequency },
                { "RiskDescription",RiskDescription },
                { "RegistrationNumber",RegistrationNumber },
                { "TotalRiskPremium", Information.TotalRiskPremium },
                { "RiskKey", RiskKey },
                { "OtNumber", PolicyNumber },
                { "UpdateAction", _onUpdate },
                { "IsTrailer", true },
            };
            await _navigationService.NavigateAsync<UpdateVehicleDetailsView>(parameters);
        }
    }
}
