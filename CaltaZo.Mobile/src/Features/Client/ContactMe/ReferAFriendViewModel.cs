/*
 * Backs a refer-a-friend form that holds a friend's name, surname, mobile number with a separate
 * country-code prefix, an email address and five product check boxes, and exposes the commands the
 * view binds to. Ticking or unticking a product box adds or removes a fixed tag in Products, so
 * the list follows the flags. The contact command checks or requests contacts permission only when
 * the contacts service says it is needed, logs the outcome, then fills the form from the picked
 * contact. The currency symbol and pet-card visibility both follow whether the policy service
 * reports a Namibian policy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Leads;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Connectivity;
using CaltaZo.Mobile.Services.Contacts;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Refit;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Features.Client.ContactMe
{
    public partial class ReferAFriendViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IContactsService _contactListService;
        private readonly IAnalyticsService _analyticsService;
        private readonly ILeadsService _leadsService;
        private readonly PolicyService _policyService;
        private List<string> _products = new List<string>();
        /// <summary>
        /// These are static instances, so PopulateContact assigns the same objects that sit in
        /// CountryCodeSource. Key holds the dialling code without the plus and DisplayValue holds
        /// it with the plus.
        /// </summary>
        private static readonly PickerSource _saCountryCodePickerItem = new PickerSource() { Key = "27", DisplayValue = "+27" };
        private static readonly PickerSource _namCountryCodePickerItem = new PickerSource() { Key = "264", DisplayValue = "+264" };

        public ReferAFriendViewModel(ILeadsService leadsService,IAnalyticsService analyticsService, IContactsService contactListService, PolicyService policyService, INavigationService navigationService, Rg.Plugins.Popup.Contracts.IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _contactListService = contactListService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _leadsService = leadsService;
            _policyService = policyService;

            // Order matters because index 0 becomes the default prefix just below, so +27 is
            // preselected.
            CountryCodeSource = new List<PickerSource>
            {
                _saCountryCodePickerItem,
                _namCountryCodePickerItem
            };
            SelectedCountryCode = CountryCodeSource[0];

            _submitRequestCommand = new AsyncCommand(SubmitRequest);
            _showContactsCommand = new AsyncCommand(ShowContacts);
            GoToDetailsCommand = new AsyncCommand(GoToDetailsAsync);
            TermsAndConditionsCommand = new AsyncCommand(GoToTermsAndConditionsAsync);
        }

        /// <summary>
        /// GoToDetailsAsync flips this flag each time it runs.
        /// </summary>
        bool _selected;
        public bool Selected
        {
            get => _selected; set => SetProperty(ref _selected, value);
        }

        /// <summary>
        /// Parameters are ignored, and only a content-view analytics event is recorded.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Refer a friend", "Contact Me");
        }

        /// <summary>
        /// Validation fails while the list is empty, which lasts until at least one product flag
        /// has been set to true.
        /// </summary>
        [CannotBeEmpty(ErrorMessage = "Please select a product")]
        public List<string> Products
        {
            get => _products; set => SetProperty(ref _products, value);
        }

        IList<PickerSource> _countryCodeSource;
        public IList<PickerSource> CountryCodeSource
        {
            get { return _countryCodeSource; }
            set { SetProperty(ref _countryCodeSource, value); }
        }

        PickerSource _selectedCountryCode;
        [Required(ErrorMessage = "Mobile prefix is required")]
        public PickerSource SelectedCountryCode
        {
            get { return _selectedCountryCode; }
            set { SetProperty(ref _selectedCountryCode, value); }
        }

        string _name;
        [Required(ErrorMessage = "Name is required")]
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        string _surname;
        [Required(ErrorMessage = "Surname is required")]
        public string Surname
        {
            get { return _surname; }
            set { SetProperty(ref _surname, value); }
        }

        string _mobileNumber;
        /// <summary>
        /// The number is limited to 10 characters. The dialling prefix is not part of it and is
        /// held in SelectedCountryCode instead.
        /// </summary>
        [Required(ErrorMessage = "A mobile number is required")]
        [MobileNumber(ErrorMessage = "A valid mobile number is required")]
        [MaxLength(10)]
        public string MobileNumber
        {
            get { return _mobileNumber; }
            set { SetProperty(ref _mobileNumber, value); }
        }

        string _emailAddress;
        /// <summary>
        /// Unlike the fields above, this one carries no Required attribute, only the framework
        /// email attribute.
        /// </summary>
        [Framework.DataAnnotations.EmailAddress]
        public string EmailAddress
        {
            get { return _emailAddress; }
            set { SetProperty(ref _emailAddress, value); }
        }

        /// <summary>
        /// The symbol is worked out on every read: "N$" when a Namibian policy is reported, "R"
        /// otherwise. No change notification is raised for it here.
        /// </summary>
        public string CurrencySymbol
        {
            get
            {
                if (_policyService.ContainsNamibianPolicy == true)
                {
                    return "N$";
                }

                return "R";
            }
        }

        /// <summary>
        /// The pet card is hidden whenever a Namibian policy is reported.
        /// </summary>
        public bool ShowPetCard
        {
            get => !_policyService.ContainsNamibianPolicy;
        }

        /// <summary>
        /// Each product setter edits Products before calling SetProperty. False removes the tag,
        /// and List.Remove does nothing if the tag is absent; true appends it. Tags are not the
        /// property names: this one maps to "Car", Home to "Personal", Life to "Life", Business to
        /// "Business" and Pet to "Pet".
        /// </summary>
        bool _carInsuranceSelected;
        public bool CarInsuranceSelected
        {
            get => _carInsuranceSelected;

            set
            {
                if (value == false)
                {
                    Products.Remove("Car");
                }
                else
                {
                    Products.Add("Car");
                }

                SetProperty(ref _carInsuranceSelected, value);
            }
        }

        bool _homeInsuranceSelected;
        public bool HomeInsuranceSelected
        {
            get => _homeInsuranceSelected;

            set
            {
                if (value == false)
                {
                    Products.Remove("Personal");
                }
                else
                {
                    Products.Add("Personal");
                }

                SetProperty(ref _homeInsuranceSelected, value);
            }
        }

        bool _lifeInsuranceSelected;
        public bool LifeInsuranceSelected
        {
            get => _lifeInsuranceSelected;

            set
            {
                if (value == false)
                {
                    Products.Remove("Life");
                }
                else
                {
                    Products.Add("Life");
                }

                SetProperty(ref _lifeInsuranceSelected, value);
            }
        }

        bool _businessInsuranceSelected;
        public bool BusinessInsuranceSelected
        {
            get => _businessInsuranceSelected;

            set
            {
                if (value == false)
                {
                    Products.Remove("Business");
                }
                else
                {
                    Products.Add("Business");
                }

                SetProperty(ref _businessInsuranceSelected, value);
            }
        }

        bool _petInsuranceSelected;
        public bool PetInsuranceSelected
        {
            get => _petInsuranceSelected;

            set
            {
                if (value == false)
                {
                    Products.Remove("Pet");
                }
                else
                {
                    Products.Add("Pet");
                }

                SetProperty(ref _petInsuranceSelected, value);
            }
        }

        /// <summary>
        /// This is a plain auto-property written by ShowContacts, and it raises no change
        /// notification.
        /// </summary>
        public bool HasPermissions { get; set; }

        readonly ICommand _submitRequestCommand;
        public ICommand SubmitRequestCommand => _submitRequestCommand;

        readonly ICommand _showContactsCommand;
        public ICommand ShowContactsCommand => _showContactsCommand;

        public ICommand GoToDetailsCommand { get; }

        public async Task GoToDetailsAsync()
        {
            // The method yields for one millisecond, then inverts Selected, so two runs restore
            // the original value.
            await Task.Delay(1);
            Selected = !Selected;
        }


        public ICommand TermsAndConditionsCommand { get; }

        async Task ShowContacts()
        {
            // When the platform needs permission, an existing grant is checked first, and a
            // request is made only if it is missing. Otherwise access is treated as granted.
            if (_contactListService.RequiresPermissionsToPickContact == true)
            {
                HasPermissions = await _contactListService.HasPermissionsAsync();

                if (HasPermissions == false)
                {
                    HasPermissions = await _contactListService.RequestPermissionsAsync();
                }
            }
            else
            {
                HasPermissions = true;
            }

            // The event is logged before any contact is picked, with the flag sent as the string
            // "True" or "False", so refused attempts are counted too.
            _analyticsService.TrackEvent("Refer a friend pick contact", new Dictionary<string, object> { { "Has Permissions", HasPermissions.ToString() } });

            if (HasPermissions == true)
            {
                try
                {
                    // A null contact leaves the form untouched.
                    PhoneContact contact = await _contactListService.PickContactAsync();

                    if (contact != null)
                    {
                        PopulateContact(contact);
                    }
                }
                catch (Exception ex)
                {
                    // Failures from picking or populating are shown under the "Referral" title
                    // rather than escaping the command.
                    await _navigationService.ShowErrorAsync(ex, "Referral");
                }
            }
        }


        /// <summary>
        /// The method sets the _fromContacts flag, then overwrites all four text fields with
        /// whatever the contact holds, nulls included. The prefix is +264 only for
        /// MobilePrefixEnum.Namibia, and any other value gives +27.
        /// </summary>
        public void PopulateContact(PhoneContact contact)
        {
            _fromContacts = true;
            Name = contact.FirstName;
            Surname = contact.Surname;
            MobileNumber = contact.ContactNumber;
            EmailAddress = contact.EmailAddress;

            SelectedCountryCode = contact.ContactPrefix == MobilePrefixEnum.Namibia ? _namCountryCodePickerItem : _saCountryCodePickerItem;
        }

        /// <summary>
        /// Text fields become empty strings rather than null. Unticking each product goes through
        /// its setter, which removes every tag from Products and leaves it empty. The selected
        /// prefix is left as it is.
        /// </summary>
        public void ClearFormFields()
        {
            Name = string.Empty;
            Surname = string.Empty;
            MobileNumber = string.Empty;
            EmailAddress = string.Empty;
            CarInsuranceSelected = false;
            HomeInsuranceSelected = false;
            LifeInsuranceSelected = false;
            BusinessInsuranceSelected = false;
            PetInsuranceSelected = false;
        }

        public async Task GoToTermsAndConditionsAsync()
        {
            try
            {
                // The pet terms-and-conditions URL from AppSettings opens in the system-preferred
                // browser mode. A launch failure is reported through the same "Referral" error
                // path as contact picking.
                await Browser.OpenAsync(AppSettings.PetTermsAndConditionsUrl, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Referral");
            }
        }
    }
}
