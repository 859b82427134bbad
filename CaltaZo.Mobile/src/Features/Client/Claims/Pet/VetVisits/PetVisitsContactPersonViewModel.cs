using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Contacts;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    /// <summary>
    /// Vet visit claim step: who to contact about the claim, the user or someone else (who may be
    /// picked from the phone book), then on to the claim documents.
    /// </summary>
    public class PetVisitsContactPersonViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly UserService _userService;
        private readonly IContactsService _contactsService;
        private RiskItem _selectedRisk;
        private Dictionary<string, object> _analyticsParameters;
        private string _madeSelection;
        private bool _selectedMyself;
        private bool _selectedSomeoneElse;
        private string _contactNumber;
        private string _email;
        private string _someoneElseFirstName;
        private string _someoneElseLastName;
        private string _someoneElseContactNumber;
        private string _someoneElseEmail;

        public PetVisitsContactPersonViewModel(INavigationService navigationService, UserService userService,
            IContactsService contactsService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _userService = userService;
            _contactsService = contactsService;

            MyselfCommand = new Command(() => SelectContact(true));
            SomeoneElseCommand = new Command(() => SelectContact(false));
            AddPersonFromPhonebookCommand = new AsyncCommand(AddPersonFromPhonebook);
            BackCommand = new AsyncCommand(() => _navigationService.GoBackAsync());
            ContinueCommand = new AsyncCommand(Continue);
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true, false));
        }

        public ICommand MyselfCommand { get; }
        public ICommand SomeoneElseCommand { get; }
        public ICommand AddPersonFromPhonebookCommand { get; }
        public ICommand BackCommand { get; }
        public ICommand ContinueCommand { get; }
        public ICommand CallCaltazo { get; }

        [Required(ErrorMessage = "Please select an option.")]
        public string MadeSelection
        {
            get => _madeSelection;
            set => SetProperty(ref _madeSelection, value);
        }

        public bool SelectedMyself
        {
            get => _selectedMyself;
            set => SetProperty(ref _selectedMyself, value);
        }

        public bool SelectedSomeoneElse
        {
            get => _selectedSomeoneElse;
            set => SetProperty(ref _selectedSomeoneElse, value);
        }

        [RequiredIf(nameof(SelectedMyself), true, ErrorMessage = "A contact number is required.")]
        [MobileNumber]
        public string ContactNumber
        {
            get => _contactNumber;
            set => SetProperty(ref _contactNumber, value);
        }

        [Framework.DataAnnotations.EmailAddress]
        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        [RequiredIf(nameof(SelectedSomeoneElse), true, ErrorMessage = "A first name is required.")]
        public string SomeoneElseFirstName
        {
            get => _someoneElseFirstName;
            set => SetProperty(ref _someoneElseFirstName, value);
        }

        [RequiredIf(nameof(SelectedSomeoneElse), true, ErrorMessage = "A last name is required.")]
        public string SomeoneElseLastName
        {
            get => _someoneElseLastName;
            set => SetProperty(ref _someoneElseLastName, value);
        }

        [RequiredIf(nameof(SelectedSomeoneElse), true, ErrorMessage = "A contact number is required.")]
        [MobileNumber]
        public string SomeoneElseContactNumber
        {
            get => _someoneElseContactNumber;
            set => SetProperty(ref _someoneElseContactNumber, value);
        }

        [Framework.DataAnnotations.EmailAddress]
        public string SomeoneElseEmail
        {
            get => _someoneElseEmail;
            set => SetProperty(ref _someoneElseEmail, value);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _selectedRisk = parameters.GetValue<RiskItem>("SelectedRisk");
            _analyticsParameters = parameters.GetValue<Dictionary<string, object>>("AnalyticsParameters");
            // The user's own number is offered; they may change it.
            ContactNumber = _userService.MobileNumber;
        }

        private void SelectContact(bool myself)
        {
            SelectedMyself = myself;
            SelectedSomeoneElse = !myself;
            MadeSelection = "true";
            ClearPropertyError(nameof(MadeSelection));
        }

        private async Task AddPersonFromPhonebook()
        {
            if (_contactsService.RequiresPermissionsToPickContact
                && !await _contactsService.HasPermissionsAsync()
                && !await _contactsService.RequestPermissionsAsync())
            {
                return;
            }

            try
            {
                var contact = await _contactsService.PickContactAsync();
                if (contact == null)
                {
                    return;
                }

                SomeoneElseFirstName = contact.FirstName;
                SomeoneElseLastName = contact.Surname;
                SomeoneElseContactNumber = contact.ContactNumber;
                SomeoneElseEmail = contact.EmailAddress;
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Error adding from phone book");
            }
        }

        private async Task Continue()
        {
            // Only the fields of the chosen contact are checked.
            if (!ValidateProperties())
            {
                return;
            }

            await _navigationService.NavigateAsync<PetVisitsClaimDocumentsView>(new NavigationParameters
            {
                { "SelectedRisk", _selectedRisk },
                { "AnalyticsParameters", _analyticsParameters }
            });
        }
    }
}
