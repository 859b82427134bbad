/*
 * Backs a screen for editing the user's contact details. On first display it copies the name, ID
 * number, email and mobile number from the user service and local settings into bindable
 * properties. When the page is returned to from a later page, it keeps the values already edited.
 * Next runs the inherited property validation and, only if it passes, sends every field to the
 * confirmation view as navigation parameters; Cancel goes back. Opening, Next and Cancel each
 * record an analytics event, and the open event also carries the source and route read from the
 * analytics service.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Features.Client.ContactDetails
{
    public class EditContactDetailsViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly IAnalyticsService _analyticsService;
        private readonly UserService _userService;

        private string _emailAddress;
        private string _mobileNumber;
        private string _mobileCode;
        private string _firstName;
        private string _idNumber;
        private string _surname;
        /// <summary>
        /// Analytics context captured in Initialize and used only in the open event's properties.
        /// </summary>
        private string _navigationSource;
        private string _navigationRoute;

        public ICommand CancelCommand { get; }
        public ICommand NextCommand { get; }
        public ICommand CallCommand { get; }

        public EditContactDetailsViewModel(UserService userService,
                                           PolicyService policyService,
                                           IAnalyticsService analyticsService,
                                           INavigationService navigationService,
                                           IPopupNavigation popupNavigation,
                                           ILocalAppSettings localAppSettings) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _localAppSettings = localAppSettings;
            _analyticsService = analyticsService;
            _userService = userService;

            // The lambda captures the services, so IsClient and ContainsNamibianPolicy are read
            // each time the call runs, not once at construction.
            CallCommand = new AsyncCommand(() => {
                return CallOUTHelper.CallCaltaZo(localAppSettings.IsClient, policyService.ContainsNamibianPolicy);
            });
            NextCommand = new AsyncCommand(GoToConfirmation);
            CancelCommand = new AsyncCommand(Cancel);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // The injected analytics service must be a CombinedAnalyticsService, because a direct
            // cast throws InvalidCastException for any other implementation.
            var combineAnalyticsService = (CombinedAnalyticsService)_analyticsService;
            // A null, empty or whitespace source is sent as an empty string, while the route is
            // passed on unchanged and may be null.
            _navigationSource = !string.IsNullOrWhiteSpace(combineAnalyticsService.NavigationSource) ? combineAnalyticsService.NavigationSource : "";
            _navigationRoute = combineAnalyticsService.NavigationRoute;
            _analyticsService.TrackEvent("edit_contact_details_open", new Dictionary<string, object> { { "source", _navigationSource }, { "route", _navigationRoute } });

            // Going back from the confirmation page skips the reload, so the user's unsaved edits
            // stay in the fields instead of being overwritten by the stored values.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                // The email field starts from the stored login username, not from the user
                // service.
                EmailAddress = _localAppSettings.Username;
                MobileNumber = _userService.MobileNumber;
                MobileCode = _userService.MobilePrefix;
                FirstName = _userService.FirstName;
                IdNumber = _userService.IDNumber;
                Surname = _userService.Surname;
            }
        }

        public string IdNumber
        {
            get { return _idNumber; }
            set { SetProperty(ref _idNumber, value); }
        }

        [Required(ErrorMessage = "Please specify a valid name.")]
        public string FirstName
        {
            get { return _firstName; }
            set { SetProperty(ref _firstName, value); }
        }

        [Required(ErrorMessage = "Please specify a valid surname.")]
        public string Surname
        {
            get { return _surname; }
            set { SetProperty(ref _surname, value); }
        }

        public string EmailAddress
        {
            get { return _emailAddress; }
            set { SetProperty(ref _emailAddress, value); }
        }

        [Required(ErrorMessage = "A country code is required")]
        public string MobileCode
        {
            get { return _mobileCode; }
            set { SetProperty(ref _mobileCode, value); }
        }

        [Required(ErrorMessage = "A mobile number is required")]
        [MobileNumber(ErrorMessage = "A valid mobile number is required")]
        public string MobileNumber
        {
            get { return _mobileNumber; }
            set { SetProperty(ref _mobileNumber, value); }
        }

        private async Task Cancel()
        {
            // The cancel event is recorded only after GoBackAsync completes.
            await _navigationService.GoBackAsync();
            _analyticsService.TrackEvent("Edit contact details cancel", null);
        }

        private async Task GoToConfirmation()
        {
            // If validation fails, nothing navigates and no event is recorded.
            if (ValidateProperties())
            {
                // Each parameter key matches its property name. IdNumber and EmailAddress have no
                // validation attributes, so they may be sent as null or empty.
                await _navigationService.NavigateAsync<EditContactDetailsConfirmationView>(new NavigationParameters
                {
                    { "IdNumber", IdNumber },
                    { "FirstName", FirstName },
                    { "Surname", Surname },
                    { "EmailAddress", EmailAddress },
                    { "MobileCode", MobileCode },
                    { "MobileNumber", MobileNumber }
                });
                _analyticsService.TrackEvent("Edit contact details next", null);
            }
        }
    }
}
