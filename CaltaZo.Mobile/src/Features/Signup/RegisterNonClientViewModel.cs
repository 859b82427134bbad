/*
 * Collects name, contact number, email and password from someone registering as a non-client,
 * checks them with the data-annotation attributes on each property, and then takes one of two
 * paths. When the shared registration state reports the user as authenticated, the details are
 * linked to that existing identity, the user is logged in, and the page moves to a biometric
 * prompt or a success page. Otherwise everything is handed to the non-client registration service.
 * Initialize prefills the form and sets HasOutId from RegistrationService.UserInformation, which
 * also supplies the ID number and stored credentials used later. Both paths share one completion
 * callback that records analytics and navigates to the master-detail root.
 */
using Prism.Common;
using Prism.Navigation;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Features.Biometric;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework.DataAnnotations;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.Api.RegistrationHelpers;
using CaltaZo.Mobile.Services.AccountStore;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Validation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using RequiredAttribute = System.ComponentModel.DataAnnotations.RequiredAttribute;

namespace CaltaZo.Mobile.Features.Signup
{
    public class RegisterNonClientViewModel : BaseViewModel, IInitialize
    {
        private readonly RegistrationService _registrationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly INavigationService _navigationService;
        private readonly UserService _userService;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly IBiometricAccountStore _biometricAccountStore;
        private readonly NonClientRegistrationService _nonClientRegistrationService;
        /// <summary>
        /// Completion action handed on both as the success page's "OnContinue" parameter and as an
        /// argument to the non-client registration service; it runs against whichever navigation
        /// service the caller passes in, not necessarily this view model's own.
        /// </summary>
        private readonly Func<INavigationService, Task> _onCompleted;
        private string _firstname;
        private string _lastName;
        private string _contactNumber;
        private string _email;
        private string _password;
        private string _confirmPassword;

        public RegisterNonClientViewModel(RegistrationService registrationService, IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation, UserService userService, ILocalAppSettings localAppSettings, IBiometricAccountStore biometricAccountStore, NonClientRegistrationService nonClientRegistrationService) : base(popupNavigation)
        {

            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _userService = userService;
            _localAppSettings = localAppSettings;
            _biometricAccountStore = biometricAccountStore;
            _nonClientRegistrationService = nonClientRegistrationService;


            _registrationService = registrationService;
            RegisterUserCommand = new AsyncCommand(RegisterUser);
            SetConfirmPasswordVisibilityCommand = new Command(SetConfirmPasswordVisibility);
            SetPasswordVisibilityCommand = new Command(SetPasswordVisibility);
            CallCaltazoCommand = new AsyncCommand(CallCaltazo);

            // Wrapping Completed in a delegate lets it travel as a navigation parameter value and
            // as a service argument.
            _onCompleted = async (INavigationService navService) => { await Completed(navService); };
        }

        [Required(ErrorMessage = "First name is required")]
        public string FirstName
        {
            get => _firstname;
            set
            {
                SetProperty(ref _firstname, value, nameof(FirstName));
            }
        }

        [Required(ErrorMessage = "Surname is required")]
        public string LastName
        {
            get => _lastName;
            set
            {
                SetProperty(ref _lastName, value, nameof(LastName));
            }
        }

        [MobileNumber(ErrorMessage = "A valid Contact number number is required")]
        [Required(ErrorMessage = "Contact number number is required")]
        public string ContactNumber
        {
            get => _contactNumber;
            set
            {
                SetProperty(ref _contactNumber, value, nameof(ContactNumber));
            }
        }

        [EmailAddress(ErrorMessage = "A valid email address is required")]
        [Required(ErrorMessage = "Email address is required")]
        public string Email
        {
            get => _email;
            set
            {
                SetProperty(ref _email, value, nameof(Email));
            }
        }

        [PasswordComplexity]
        [Required(ErrorMessage = "Password is required")]
        public string Password
        {
            get => _password;
            set
            {
                SetProperty(ref _password, value, nameof(Password));
            }
        }

        /// <summary>
        /// Compare is checked against Password at validation time; since Initialize copies the same
        /// stored password into both fields, a prefilled form passes this check until either field
        /// is edited.
        /// </summary>
        [Compare(nameof(Password), ErrorMessage = "Password and Confirm password do not match")]
        [Required(ErrorMessage = "Confirm password is required")]
        public string ConfirmPassword
        {
            get => _confirmPassword;
            set
            {
                SetProperty(ref _confirmPassword, value, nameof(ConfirmPassword));
            }
        }


        private bool _isPasswordHidden = true;
        public bool IsPasswordHidden
        {
            get => _isPasswordHidden;
            set
            {
                SetProperty(ref _isPasswordHidden, value, nameof(IsPasswordHidden));
            }
        }

        private bool _isConfirmPasswordHidden = true;
        public bool IsConfirmPasswordHidden
        {
            get => _isConfirmPasswordHidden;
            set
            {
                SetProperty(ref _isConfirmPasswordHidden, value, nameof(IsConfirmPasswordHidden));
            }
        }

        /// <summary>
        /// Mirrors UserInformation.IsAuthenticated and is only set in Initialize; RegisterUser uses
        /// it to choose between linking and a fresh registration, so it stays false if Initialize
        /// never ran.
        /// </summary>
        private bool _hasOutId;
        public bool HasOutId
        {
            get => _hasOutId;
            set
            {
                SetProperty(ref _hasOutId, value, nameof(HasOutId));
            }
        }

        /// <summary>
        /// Runs when the page is initialised: it copies the stored email and password into the form
        /// and fires the analytics event each time.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            Email = _registrationService.UserInformation.Email;
            Password = _registrationService.UserInformation.Password;
            ConfirmPassword = _registrationService.UserInformation.Password;
            HasOutId = _registrationService.UserInformation.IsAuthenticated;

            _analyticsService.TrackEvent("login_non_client_info_continue");
        }


        private async Task CallCaltazo()
        {
            await CallOUTHelper.CallCaltaZo(false, false);
        }

        /// <summary>
        /// Nothing is sent when ValidateProperties returns false; the branch then depends only on
        /// HasOutId, not on which fields were filled.
        /// </summary>
        private async Task RegisterUser()
        {
            if (!ValidateProperties()) return;

            if (HasOutId)
                await LinkNonClient();
            else
                await RegisterNonClient();
        }

        private async Task LinkNonClient()
        {
            try
            {
                await ShowLoading();

                // The identity number comes from the shared registration state rather than the
                // form, and Email and Password from this form are not sent on this path.
                await _registrationService.LinkOutIdNonClient(new LinkAsNonClientRequest
                {
                    FirstName = FirstName,
                    Surname = LastName,
                    CellNumber = ContactNumber,
                    IdentityNumber = _registrationService.UserInformation.IdNumber
                });

                // Logs in with the stored UserInformation credentials, so edits the user made to
                // Email or Password on this page have no effect when linking.
                await _userService.LoginAsync(_registrationService.UserInformation.Email, _registrationService.UserInformation.Password);

                // The biometric prompt is offered only when biometrics are not yet enabled in
                // settings and the device reports Available; in every other case the success page
                // is shown with _onCompleted as its continue action.
                if (_localAppSettings.BiometricAuthenticationEnabled == false && _biometricAccountStore.CanAuthenticate(false) == BiometricAvailabilityStatus.Available)
                {
                    await _navigationService.NavigateAsync<BiometricPromptView>();
                }
                else
                {
                    await _navigationService.NavigateAsync<SuccessView>(new Prism.Navigation.NavigationParameters()
                    {
                        { "ContinueButtonText", "DONE" },
                        { "Heading", "You're done!" },
                        { "Message", "Welcome to the innovative CaltaZo App, where you can get even more OUT." },
                        { "OnContinue", _onCompleted },
                        { "PageTitle", String.Empty }
                    });
                }

            }
            catch (Exception ex)
            {
                // Any exception from linking, login or navigation is shown as an error and the
                // page is popped; the finally block still hides the loading indicator.
                await _navigationService.ShowErrorAsync(ex, "Login / Register", "Error", null, PageBehaviour.Pop);
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task RegisterNonClient()
        {
            try
            {
                await ShowLoading("Registering account...");


                // Unlike the link path, this sends the Email and Password as typed on the form,
                // and leaves any navigation after success to the service through _onCompleted.
                await _nonClientRegistrationService.RegisterNonClient(FirstName, LastName, ContactNumber, _registrationService.UserInformation.IdNumber, Email, Password, _onCompleted);
            }
            catch (AccountAlreadyExistsException)
            {
                SetPropertyError(nameof(Email), "An OUT ID with this email address already exists");
            }
            catch (PasswordComplexityException)
            {
                SetPropertyError(nameof(Password), "Your password does not meet the minimum complexity requirements");
            }
            finally
            {
                await HideLoading();
            }
        }

        /// <summary>
        /// Flips the flag each time the command fires; it starts as true, so the first tap reveals
        /// the password.
        /// </summary>
        private void SetPasswordVisibility()
        {
            IsPasswordHidden = !IsPasswordHidden;
        }

        private void SetConfirmPasswordVisibility()
        {
            IsConfirmPasswordHidden = !IsConfirmPasswordHidden;
        }


        /// <summary>
        /// Logs the completion event with the registration source, the ID-creation option, the
        /// stored policy number and the client flag, then resets navigation to the master-detail
        /// root using the navigation service supplied by the caller.
        /// </summary>
        private async Task Completed(INavigationService navigationService)
        {
            _analyticsService.TrackEvent("login_success_done", new Dictionary<string, object> { { "source", AnalyticsHelper.GetLoginRegistrationSource() }, { "option", AnalyticsHelper.GetCreateOutIdOption() }, { "policy_number", _registrationService.UserInformation.PolicyNumber }, { "client", _localAppSettings.IsClient } });
            await navigationService.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);
        }


        /// <summary>
        /// The command properties are assigned once in the constructor and exposed for the view to
        /// bind to.
        /// </summary>
        public ICommand RegisterUserCommand { get; }
        public ICommand SetConfirmPasswordVisibilityCommand { get; }
        public ICommand SetPasswordVisibilityCommand { get; }
        public ICommand CallCaltazoCommand { get; }

    }
}
