using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Services.Api.Lookup;
using CaltaZo.Mobile.Services.Api.Lookup.Model;
using CaltaZo.Mobile.Services.Api.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    /// <summary>
    /// Adds or edits one other person involved in the accident. The person goes back to the other
    /// parties page under "PersonDetails", or under "PersonRemove" when removed.
    /// </summary>
    public class VehicleIncidentOtherPartiesAddPersonViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly INavigationService _navigationService;
        private readonly VehicleIncidentService _vehicleIncidentService;
        private readonly IInsuranceLookupService _insuranceLookupService;
        private OtherPeopleInvolvedInAccidentDetail _person;
        private Func<Task> _savePressedAnalytics;
        private bool _isExistingPerson;
        private string _hasMadeSelection;
        private bool _doYouHaveOtherPersonDetailsYes;
        private bool _doYouHaveOtherPersonDetailsNo;
        private bool _doYouHaveOtherPersonDetailsProvideLater;
        private string _firstName;
        private string _lastName;
        private string _contactNumber;
        private string _email;
        private string _identificationNumber;
        private string _vehicleRegistration;
        private string _insuranceNumber;
        private List<VehicleAccidentClaimFlowCode> _idTypes;
        private VehicleAccidentClaimFlowCode _selectedIdType;
        private List<Company> _insuranceCompanies;
        private Company _selectedInsuranceCompany;

        public VehicleIncidentOtherPartiesAddPersonViewModel(INavigationService navigationService,
            VehicleIncidentService vehicleIncidentService, IInsuranceLookupService insuranceLookupService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _vehicleIncidentService = vehicleIncidentService;
            _insuranceLookupService = insuranceLookupService;

            DetailsYesCommand = new Command(() => SelectDetailsOption(true, false, false));
            DetailsNoCommand = new Command(() => SelectDetailsOption(false, true, false));
            DetailsLaterCommand = new Command(() => SelectDetailsOption(false, false, true));
            SaveCommand = new AsyncCommand(Save);
            RemoveCommand = new AsyncCommand(Remove);
            BackCommand = new AsyncCommand(() => _navigationService.GoBackAsync());
        }

        public ICommand DetailsYesCommand { get; }
        public ICommand DetailsNoCommand { get; }
        public ICommand DetailsLaterCommand { get; }
        public ICommand SaveCommand { get; }
        public ICommand RemoveCommand { get; }
        public ICommand BackCommand { get; }

        public bool IsExistingPerson
        {
            get => _isExistingPerson;
            set => SetProperty(ref _isExistingPerson, value);
        }

        [Required(ErrorMessage = "Please select an option.")]
        public string HasMadeSelection
        {
            get => _hasMadeSelection;
            set => SetProperty(ref _hasMadeSelection, value);
        }

        public bool DoYouHaveOtherPersonDetailsYes
        {
            get => _doYouHaveOtherPersonDetailsYes;
            set => SetProperty(ref _doYouHaveOtherPersonDetailsYes, value);
        }

        public bool DoYouHaveOtherPersonDetailsNo
        {
            get => _doYouHaveOtherPersonDetailsNo;
            set => SetProperty(ref _doYouHaveOtherPersonDetailsNo, value);
        }

        public bool DoYouHaveOtherPersonDetailsProvideLater
        {
            get => _doYouHaveOtherPersonDetailsProvideLater;
            set => SetProperty(ref _doYouHaveOtherPersonDetailsProvideLater, value);
        }

        [RequiredIf(nameof(DoYouHaveOtherPersonDetailsYes), true, ErrorMessage = "A first name is required.")]
        public string FirstName
        {
            get => _firstName;
            set => SetProperty(ref _firstName, value);
        }

        [RequiredIf(nameof(DoYouHaveOtherPersonDetailsYes), true, ErrorMessage = "A last name is required.")]
        public string LastName
        {
            get => _lastName;
            set => SetProperty(ref _lastName, value);
        }

        [RequiredIf(nameof(DoYouHaveOtherPersonDetailsYes), true, ErrorMessage = "A contact number is required.")]
        public string ContactNumber
        {
            get => _contactNumber;
            set => SetProperty(ref _contactNumber, value);
        }

        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        public List<VehicleAccidentClaimFlowCode> IdTypes
        {
            get => _idTypes;
            set => SetProperty(ref _idTypes, value);
        }

        public VehicleAccidentClaimFlowCode SelectedIdType
        {
            get => _selectedIdType;
            set => SetProperty(ref _selectedIdType, value);
        }

        public string IdentificationNumber
        {
            get => _identificationNumber;
            set => SetProperty(ref _identificationNumber, value);
        }

        public string VehicleRegistration
        {
            get => _vehicleRegistration;
            set => SetProperty(ref _vehicleRegistration, value);
        }

        public List<Company> InsuranceCompanies
        {
            get => _insuranceCompanies;
            set => SetProperty(ref _insuranceCompanies, value);
        }

        public Company SelectedInsuranceCompany
        {
            get => _selectedInsuranceCompany;
            set => SetProperty(ref _selectedInsuranceCompany, value);
        }

        public string InsuranceNumber
        {
            get => _insuranceNumber;
            set => SetProperty(ref _insuranceNumber, value);
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _savePressedAnalytics = parameters.GetValue<Func<Task>>("savePressedAnalytics");
            var pageLoadedAnalytics = parameters.GetValue<Func<Task>>("pageLoadedAnalytics");
            if (pageLoadedAnalytics != null)
            {
                await pageLoadedAnalytics();
            }

            IdTypes = _vehicleIncidentService.LookupResults?.IdTypes ?? new List<VehicleAccidentClaimFlowCode>();
            try
            {
                InsuranceCompanies = (await _insuranceLookupService.GetInsuranceCompanies())?.InsuranceCompanies ?? new List<Company>();
            }
            catch (Exception ex)
            {
                // The insurer is optional, so the person can still be added without the list.
                Log.Error(ex, "Unable to load the insurance companies");
                InsuranceCompanies = new List<Company>();
            }

            _person = parameters.GetValue<OtherPeopleInvolvedInAccidentDetail>("PersonDetails");
            IsExistingPerson = _person != null;
            if (_person == null)
            {
                _person = new OtherPeopleInvolvedInAccidentDetail();
                return;
            }

            if (_person.DoYouHaveOtherPersonDetailsYes || _person.DoYouHaveOtherPersonDetailsNo || _person.DoYouHaveOtherPersonDetailsProvideLater)
            {
                SelectDetailsOption(_person.DoYouHaveOtherPersonDetailsYes, _person.DoYouHaveOtherPersonDetailsNo, _person.DoYouHaveOtherPersonDetailsProvideLater);
            }
            FirstName = _person.FirstName;
            LastName = _person.LastName;
            ContactNumber = _person.ContactNumber;
            Email = _person.Email;
            IdentificationNumber = _person.IdentificationNumber;
            SelectedIdType = IdTypes.FirstOrDefault(idType => idType.SummitCode == _person.IdentificationType);
            VehicleRegistration = _person.VehicleRegistration;
            SelectedInsuranceCompany = InsuranceCompanies.FirstOrDefault(company => company.Code == _person.InsuranceName?.Code) ?? _person.InsuranceName;
            InsuranceNumber = _person.InsuranceNumber;
        }

        private void SelectDetailsOption(bool yes, bool no, bool later)
        {
            DoYouHaveOtherPersonDetailsYes = yes;
            DoYouHaveOtherPersonDetailsNo = no;
            DoYouHaveOtherPersonDetailsProvideLater = later;
            HasMadeSelection = "true";
            ClearPropertyError(nameof(HasMadeSelection));
        }

        private async Task Save()
        {
            if (!ValidateProperties())
            {
                return;
            }

            if (_savePressedAnalytics != null)
            {
                await _savePressedAnalytics();
            }

            _person.DoYouHaveOtherPersonDetailsYes = DoYouHaveOtherPersonDetailsYes;
            _person.DoYouHaveOtherPersonDetailsNo = DoYouHaveOtherPersonDetailsNo;
            _person.DoYouHaveOtherPersonDetailsProvideLater = DoYouHaveOtherPersonDetailsProvideLater;
            // Details only count when the user said they have them.
            _person.FirstName = DoYouHaveOtherPersonDetailsYes ? FirstName : null;
            _person.LastName = DoYouHaveOtherPersonDetailsYes ? LastName : null;
            _person.ContactNumber = DoYouHaveOtherPersonDetailsYes ? ContactNumber : null;
            _person.Email = DoYouHaveOtherPersonDetailsYes ? Email : null;
            _person.IdentificationNumber = DoYouHaveOtherPersonDetailsYes ? IdentificationNumber : null;
            _person.IdentificationType = DoYouHaveOtherPersonDetailsYes ? SelectedIdType?.SummitCode : null;
            _person.VehicleRegistration = DoYouHaveOtherPersonDetailsYes ? VehicleRegistration : null;
            _person.InsuranceName = DoYouHaveOtherPersonDetailsYes ? SelectedInsuranceCompany : null;
            _person.InsuranceNumber = DoYouHaveOtherPersonDetailsYes ? InsuranceNumber : null;

            await _navigationService.GoBackAsync(new NavigationParameters { { "PersonDetails", _person } });
        }

        private async Task Remove()
        {
            await _navigationService.GoBackAsync(new NavigationParameters { { "PersonRemove", _person } });
        }
    }
}
