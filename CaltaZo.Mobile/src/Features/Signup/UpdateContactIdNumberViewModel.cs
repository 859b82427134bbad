/*
 * Collects an optional RSA ID number during signup, sends it to the registration service and sends
 * the user on to the next screen. Three of the four commands log the same analytics event with a
 * different option value and then share NavigateToCreateOutId; the fourth starts a phone call. An
 * empty number is sent as a non-ID update without validation. After a successful update,
 * unregistered users go to CreateOutIdView. Registered users go to the root page and may then pass
 * through a permission check that opens the location failure or battery optimisation screens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.FeatureManagement;
using CaltaZo.Mobile.Features.Client.SmartDrive.Permissions;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Signup
{
    public class UpdateContactIdNumberViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly RegistrationService _registrationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly IPanicAssistUserService _panicAssistUserService;
        private readonly ILocationService _locationService;
        private readonly IActivityRecognitionPermission _activityRecognitionPermission;
        private readonly IBatteryInfo _batteryInfo;
        /// <summary>
        /// Backing field for IdentityNumber. NavigateToCreateOutId reads both the field and the
        /// property, and they always hold the same value.
        /// </summary>
        private string _identityNumber;

        public ICommand CallCaltazoCommand { get; }
        public ICommand ContinueCommand { get; }
        public ICommand NoRsaIdCommand { get; }
        public ICommand AddLaterIdCommand { get; }

        public UpdateContactIdNumberViewModel(IPopupNavigation popupNavigation,
            INavigationService navigationService,
            RegistrationService registrationService,
            IAnalyticsService analyticsService,
            ILocalAppSettings localAppSettings,
            IPanicAssistUserService panicAssistUserService,
            ILocationService locationService,
            IActivityRecognitionPermission activityRecognitionPermission,
            IBatteryInfo batteryInfo) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _registrationService = registrationService;
            _analyticsService = analyticsService;
            _localAppSettings = localAppSettings;
            _panicAssistUserService = panicAssistUserService;
            _locationService = locationService;
            _activityRecognitionPermission = activityRecognitionPermission;
            _batteryInfo = batteryInfo;
            CallCaltazoCommand = new AsyncCommand(CallCaltazo);
            ContinueCommand = new AsyncCommand(Continue);
            NoRsaIdCommand = new AsyncCommand(NoRsaId);
            AddLaterIdCommand = new AsyncCommand(AddLater);
        }

        /// <summary>
        /// NavigateToCreateOutId calls ValidateProperties only when the number is non-empty, so an
        /// empty value goes on to the update without these checks stopping it.
        /// </summary>
        [Required(ErrorMessage = "A valid RSA ID number is required")]
        [IDNumber(ErrorMessage = "This is not a valid RSA ID number")]
        public string IdentityNumber
        {
            get => _identityNumber;
            set => SetProperty(ref _identityNumber, value);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // required for the ability to clear errors on screen load.
            IdentityNumber = String.Empty;
        }

        private async Task CallCaltazo()
        {
            // Runs alone and touches no state of this view model.
            await CallOUTHelper.CallCaltaZo();
        }

        private async Task NoRsaId()
        {
            // All three options log the same event name, and only the "option" value tells them
            // apart in analytics.
            _analyticsService.TrackEvent("login_add_id_continue", new Dictionary<string, object>{{"option", "no_rsa_id"}});
            await NavigateToCreateOutId();
        }

        private async Task AddLater()
        {
            _analyticsService.TrackEvent("login_add_id_continue", new Dictionary<string, object>{{"option", "add_later"}});
            await NavigateToCreateOutId();
        }

        private async Task Continue()
        {
            _analyticsService.TrackEvent("login_add_id_continue", new Dictionary<string, object>{{"option", "continue"}});
            await NavigateToCreateOutId();
        }

        /// <summary>
        /// Public, so it can be called outside the commands; it also shows and hides its own
        /// loading indicator.
        /// </summary>
        public async Task NavigateToCreateOutId()
        {
            // Validation runs only for a non-empty number. For example, "" skips it and continues,
            // while a malformed non-empty value returns before any loading is shown.
            if (!string.IsNullOrEmpty(IdentityNumber) && !ValidateProperties())
            {
                return;
            }

            // The outer finally hides loading on every exit from this point. That covers the early
            // return on a failed response and both caught exceptions.
            try
            {
                try
                {
                    // An empty number gets the general message, since it is a non-ID update rather
                    // than an ID change.
                    var loadingMsg = string.IsNullOrEmpty(_identityNumber) ? "Updating information..." : "Updating RSA ID Number...";
                    await ShowLoading(loadingMsg);

                    // An empty number becomes IdNumber "" with IsNonIdNumber true. "8001015009087"
                    // is sent with IsNonIdNumber false.
                    var request = new UpdateContactIdNumberRequest { IdNumber = IdentityNumber, IsNonIdNumber = string.IsNullOrEmpty(IdentityNumber)};
                    var response = await _registrationService.UpdateContactIdNumber(request);

                    // On failure the server message is wrapped in an exception for the error
                    // dialog, and the user stays on this screen.
                    if (!response.Success)
                    {
                        await _navigationService.ShowErrorAsync(new Exception(response.Message), "Update RSA ID Number", "Error updating RSA ID number");
                        return;
                    }

                    // The registration state held by the service picks the route. Unregistered
                    // users still need to create their ID; registered users go straight to the
                    // main app.
                    if (!_registrationService.UserInformation.IsRegistered)
                    {
                        await _navigationService.NavigateAsync<CreateOutIdView>();
                    }
                    else
                    {
                        // The root page is opened first, so any permission screens open on top of
                        // it.
                        await _navigationService.NavigateAsync(NavigationServiceExtensions.MASTER_DETAIL_ROOT_PAGE_NAVIGATION_URI);
                        // Because && and || short-circuit, HasPanicAssistanceLocal is awaited only
                        // when location was already prompted. The SmartDrive flag is checked only
                        // when panic assistance is not present locally.
                        if (_localAppSettings.LocationPrompted && (await _panicAssistUserService.HasPanicAssistanceLocal() || _localAppSettings.IsRegisteredForSmartDrive))
                        {
                            await EnsurePermissionsCorrect();
                        }
                    }
                }
                catch (AccountAlreadyExistsException)
                {
                    // The error is attached to the IdentityNumber property so it shows beside the
                    // field, and the user can enter a different number.
                    SetPropertyError("IdentityNumber", "There is already a registration record linked to an existing account");
                }
                catch (Exception ex)
                {
                    // Any other failure, including one from navigation or the permission check,
                    // ends up in this generic error dialog.
                    await _navigationService.ShowErrorAsync(ex, "Update RSA ID Number", "Error updating RSA ID number");
                }
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task EnsurePermissionsCorrect()
        {
            // The result decides which path runs below: false opens the location failure screen,
            // and true may open the battery optimisation intro.
            var enable = await LocationHelper.EnsureLocationPermissionsCorrect(_locationService, _activityRecognitionPermission, _localAppSettings);
            if (!enable)
            {
                // Stays null unless battery optimisation is on and the user is registered for
                // SmartDrive. Only then does cancelling the failure screen lead on to the battery
                // optimisation intro.
                Func<INavigationService, Task> onCancel = null;
                //Do not ask them for disable battery optimisation if they are using LGIU
                if (_batteryInfo.CheckIsEnableBatteryOptimizations() && _localAppSettings.IsRegisteredForSmartDrive)
                {
                    onCancel = async navService =>
                    {
                        await navService.NavigateAsync<BatteryOptimizationsIntroView>();
                    };
                }
                // Shown as a modal. The two battery paths never both run, because one needs enable
                // false and the other needs enable true.
                await _navigationService.NavigateAsync<LocationFailureView>(new NavigationParameters
                {
                    {"IsModal", true},
                    {"Heading", "We were unable to access your background location and motion & fitness activity"},
                    {"CtaText", "OPEN SETTINGS"},
                    {"Message", "In order to use SmartDrive or Panic Assistance, please set your device location and motion data services to ‘Always allow’ for the CaltaZo app."},
                    {"RequireAlwaysPermission", false},
                    {"OnCancel", onCancel}
                });
            }

            //Do not ask them for disable battery optimisation if they are using LGIU
            if (enable && _batteryInfo.CheckIsEnableBatteryOptimizations() && _localAppSettings.IsRegisteredForSmartDrive)
            {
                // This check runs only when location permissions were enabled above.
                await _navigationService.NavigateAsync<BatteryOptimizationsIntroView>();
            }
        }
    }
}
