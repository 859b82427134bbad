using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    /// <summary>
    /// Adds or edits the owner of an animal involved in the accident. The owner goes back to the
    /// other parties page under "AnimalDetails", or under "AnimalRemove" when removed.
    /// </summary>
    public class VehicleIncidentOtherPartiesAddAnimalOwnerViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly INavigationService _navigationService;
        private readonly VehicleIncidentService _vehicleIncidentService;
        private PartyAnimalDetail _owner;
        private Func<Task> _savePressedAnalytics;
        private bool _isExistingOwner;
        private string _hasMadeSelection;
        private bool _doYouHavePersonalDetailsOfOtherOwnerYes;
        private bool _doYouHavePersonalDetailsOfOtherOwnerNo;
        private bool _doYouHavePersonalDetailsOfOtherOwnerLater;
        private string _firstName;
        private string _lastName;
        private string _contactNumber;
        private string _email;
        private string _identificationNumber;
        private List<VehicleAccidentClaimFlowCode> _idTypes;
        private VehicleAccidentClaimFlowCode _selectedIdType;

        public VehicleIncidentOtherPartiesAddAnimalOwnerViewModel(INavigationService navigationService,
            VehicleIncidentService vehicleIncidentService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _vehicleIncidentService = vehicleIncidentService;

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

        public bool IsExistingOwner
        {
            get => _isExistingOwner;
            set => SetProperty(ref _isExistingOwner, value);
        }

        [Required(ErrorMessage = "Please select an option.")]
        public string HasMadeSelection
        {
            get => _hasMadeSelection;
            set => SetProperty(ref _hasMadeSelection, value);
        }

        public bool DoYouHavePersonalDetailsOfOtherOwnerYes
        {
            get => _doYouHavePersonalDetailsOfOtherOwnerYes;
            set => SetProperty(ref _doYouHavePersonalDetailsOfOtherOwnerYes, value);
        }

        public bool DoYouHavePersonalDetailsOfOtherOwnerNo
        {
            get => _doYouHavePersonalDetailsOfOtherOwnerNo;
            set => SetProperty(ref _doYouHavePersonalDetailsOfOtherOwnerNo, value);
        }

        public bool DoYouHavePersonalDetailsOfOtherOwnerLater
        {
            get => _doYouHavePersonalDetailsOfOtherOwnerLater;
            set => SetProperty(ref _doYouHavePersonalDetailsOfOtherOwnerLater, value);
        }

        [RequiredIf(nameof(DoYouHavePersonalDetailsOfOtherOwnerYes), true, ErrorMessage = "A first name is required.")]
        public string FirstName
        {
            get => _firstName;
            set => SetProperty(ref _firstName, value);
        }

        [RequiredIf(nameof(DoYouHavePersonalDetailsOfOtherOwnerYes), true, ErrorMessage = "A last name is required.")]
        public string LastName
        {
            get => _lastName;
            set => SetProperty(ref _lastName, value);
        }

        [RequiredIf(nameof(DoYouHavePersonalDetailsOfOtherOwnerYes), true, ErrorMessage = "A contact number is required.")]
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

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _savePressedAnalytics = parameters.GetValue<Func<Task>>("savePressedAnalytics");
            var pageLoadedAnalytics = parameters.GetValue<Func<Task>>("pageLoadedAnalytics");
            if (pageLoadedAnalytics != null)
            {
                await pageLoadedAnalytics();
            }

            IdTypes = _vehicleIncidentService.LookupResults?.IdTypes ?? new List<VehicleAccidentClaimFlowCode>();

            _owner = parameters.GetValue<PartyAnimalDetail>("AnimalDetails");
            IsExistingOwner = _owner != null;
            if (_owner == null)
            {
                _owner = new PartyAnimalDetail();
                return;
            }

            if (_owner.DoYouHavePersonalDetailsOfOtherOwnerYes || _owner.DoYouHavePersonalDetailsOfOtherOwnerNo || _owner.DoYouHavePersonalDetailsOfOtherOwnerLater)
            {
                SelectDetailsOption(_owner.DoYouHavePersonalDetailsOfOtherOwnerYes, _owner.DoYouHavePersonalDetailsOfOtherOwnerNo, _owner.DoYouHavePersonalDetailsOfOtherOwnerLater);
            }
            FirstName = _owner.PersonAnimalFirstName;
            LastName = _owner.PersonAnimalLastName;
            ContactNumber = _owner.PersonAnimalContactNumber;
            Email = _owner.PersonAnimalEmail;
            IdentificationNumber = _owner.PersonAnimalIdentificationNumber;
            SelectedIdType = IdTypes.FirstOrDefault(idType => idType.SummitCode == _owner.PersonAnimalIdentificationType);
        }

        private void SelectDetailsOption(bool yes, bool no, bool later)
        {
            DoYouHavePersonalDetailsOfOtherOwnerYes = yes;
            DoYouHavePersonalDetailsOfOtherOwnerNo = no;
            DoYouHavePersonalDetailsOfOtherOwnerLater = later;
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

            _owner.DoYouHavePersonalDetailsOfOtherOwnerYes = DoYouHavePersonalDetailsOfOtherOwnerYes;
            _owner.DoYouHavePersonalDetailsOfOtherOwnerNo = DoYouHavePersonalDetailsOfOtherOwnerNo;
            _owner.DoYouHavePersonalDetailsOfOtherOwnerLater = DoYouHavePersonalDetailsOfOtherOwnerLater;
            // Details only count when the user said they have them.
            _owner.PersonAnimalFirstName = DoYouHavePersonalDetailsOfOtherOwnerYes ? FirstName : null;
            _owner.PersonAnimalLastName = DoYouHavePersonalDetailsOfOtherOwnerYes ? LastName : null;
            _owner.PersonAnimalContactNumber = DoYouHavePersonalDetailsOfOtherOwnerYes ? ContactNumber : null;
            _owner.PersonAnimalEmail = DoYouHavePersonalDetailsOfOtherOwnerYes ? Email : null;
            _owner.PersonAnimalIdentificationNumber = DoYouHavePersonalDetailsOfOtherOwnerYes ? IdentificationNumber : null;
            _owner.PersonAnimalIdentificationType = DoYouHavePersonalDetailsOfOtherOwnerYes ? SelectedIdType?.SummitCode : null;

            await _navigationService.GoBackAsync(new NavigationParameters { { "AnimalDetails", _owner } });
        }

        private async Task Remove()
        {
            await _navigationService.GoBackAsync(new NavigationParameters { { "AnimalRemove", _owner } });
        }
    }
}
