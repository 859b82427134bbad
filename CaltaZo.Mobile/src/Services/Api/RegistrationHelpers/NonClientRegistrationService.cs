/*
 * Drives sign-up for people without a policy in two calls. RegisterNonClient asks the registration
 * service to create the account and send a one-time PIN, stores the entered details on that
 * service, and opens the OTP page with SubmitOtp and ResendOtp as callbacks. SubmitOtp later reads
 * those stored details back to confirm the PIN, logs in silently with the same email and password,
 * then shows either the biometric opt-in or a success page. The completion callback is kept in a
 * field between the two steps, so RegisterNonClient must run before the OTP page can call
 * SubmitOtp.
 */
using CaltaZo.Mobile.Features.Biometric;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Services.AccountStore;
using Prism.Navigation;
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.RegistrationHelpers
{
    public class NonClientRegistrationService
    {
        private readonly RegistrationService _registrationService;
        private readonly INavigationService _navigationService;
        private readonly UserService _userService;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly IBiometricAccountStore _biometricAccountStore;
        /// <summary>
        /// Set by RegisterNonClient and handed to the success page by SubmitOtp; a second
        /// registration on the same instance replaces it.
        /// </summary>
        private Func<INavigationService, Task> _onCompleted;

        public NonClientRegistrationService(RegistrationService registrationService, INavigationService navigationService, UserService userService, ILocalAppSettings localAppSettings, IBiometricAccountStore biometricAccountStore)
        {
            _registrationService = registrationService;
            _navigationService = navigationService;
            _userService = userService;
            _localAppSettings = localAppSettings;
            _biometricAccountStore = biometricAccountStore;
        }

        public async Task RegisterNonClient(string firstName, string lastName, string contactNumber, string idNumber, string email, string password, Func<INavigationService, Task> onCompleted)
        {
            _onCompleted = onCompleted;

            try
            {
                // 1. Register your non client
                var request = new RegisterNonClientRequest
                {
                    FirstName = firstName,
                    LastName = lastName,
                    ContactNumber = contactNumber,
                    IdNumber = idNumber,
                    Email = email,
                    Password = password
                };

                // The returned AccountId is stored with the request for SubmitOtp and ResendOtp,
                // and its PinId goes to the OTP page. If Contacts is null or empty, the caption
                // below ends in an empty name.
                var result = await _registrationService.RegisterNonClientCreateOtp(request);

                // Maintain stateful registration information
                _registrationService.SetUserInformation(result.AccountId, request);

                // 2. Navigate to OTP capture page
                await _navigationService.NavigateAsync<OTPGenericView>(new NavigationParameters
            {
                { "PinId", result.PinId.ToString() },
                { "HeaderCaption", "Log in/ Join"},
                { "OtpTitle", "Check your email!" },
                { "OtpCaption", $"We have sent a One Time PIN to {result.Contacts?.FirstOrDefault()?.Contact}." },
                { "OnSubmit", new Func<string, string, Task>(SubmitOtp) },
                { "OnResend", new Func<Task<string>>(ResendOtp) },
                { "StrictOtp", true },
                { "DisableSmsDetection", true }
            });
            }
            catch (AccountAlreadyExistsException)
            {
                // Account-exists and password-complexity failures propagate to the caller. Every
                // other exception is shown through HandleRegistrationException and is not
                // rethrown.
                throw;
            }
            catch (PasswordComplexityException)
            {
                throw;
            }
            catch (Exception ex)
            {
                await HandleRegistrationException(ex);
            }
        }

        /// <summary>
        /// Invoked by the OTP page with its current PIN id and the entered code. Guid.Parse throws
        /// if pinId is not a GUID string, and nothing here is caught, so confirm or login failures
        /// reach the caller.
        /// </summary>
        private async Task SubmitOtp(string pinId, string verificationCode)
        {
            // Register your client and confirm OTP
            await _registrationService.RegisterNonClientConfirm(new RegisterNonClientRequestConfirm
            {
                AccountId = _registrationService.UserInformation.AccountId,
                FirstName = _registrationService.UserInformation.FirstName,
                LastName = _registrationService.UserInformation.LastName,
                IdNumber = _registrationService.UserInformation.IdNumber,
                ContactNumber = _registrationService.UserInformation.ContactNumber,
                Email = _registrationService.UserInformation.Email,
                Password = _registrationService.UserInformation.Password,
                PinId = Guid.Parse(pinId),
                VerificationCode = verificationCode
            });

            // Login (silently)
            await _userService.LoginAsync(_registrationService.UserInformation.Email, _registrationService.UserInformation.Password);

            // Check if we need to present user with
            // opt in to Biometric Account store
            if (!_localAppSettings.BiometricAuthenticationEnabled && _biometricAccountStore.CanAuthenticate(false) == BiometricAvailabilityStatus.Available)
            {
                // Reached only when biometrics are off in settings and the store reports them
                // available; this branch does not pass _onCompleted on.
                await _navigationService.NavigateAsync<BiometricPromptView>();
            }
            else
            {
                // OnContinue carries the callback captured in RegisterNonClient.
                await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
                {
                    { "ContinueButtonText", "DONE" },
                    { "Heading", "You're done!" },
                    { "Message", "Welcome to the innovative CaltaZo App, where you can get even more OUT." },
                    { "OnContinue", _onCompleted },
                    { "IsAccountCreation", true },
                    { "PageTitle", string.Empty }
                });
            }
        }

        /// <summary>
        /// Returns the new PIN id so the OTP page can replace its own. On failure it shows an error
        /// and returns an empty string instead of throwing.
        /// </summary>
        private async Task<string> ResendOtp()
        {
            try
            {
                var response = await _registrationService.RegisterNonClientResendOtp(new RegisterNonClientResendOtpRequest
                {
                    AccountId = _registrationService.UserInformation.AccountId
                });

                return response.PinId.ToString();
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Error resending OTP");
            }

            return string.Empty;
        }

        /// <summary>
        /// An Unauthorized HTTP response gets the dedicated registration error. Every other
        /// exception, including other HTTP statuses, gets the generic error titled Register.
        /// </summary>
        private async Task<INavigationResult> HandleRegistrationException(Exception ex)
        {
            if (ex is HttpException httpEx)
            {
                if(httpEx.StatusCode.Equals(HttpStatusCode.Unauthorized))
                {
                    return await _navigationService.ShowRegistrationError();
                }
            }

            return await _navigationService.ShowErrorAsync(ex, "Register");
        }
    }
}
