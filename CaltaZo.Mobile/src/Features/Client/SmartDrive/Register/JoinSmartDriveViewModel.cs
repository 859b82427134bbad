/*
 * Runs the SmartDrive sign-up screen, where the user enrols either with a vehicle already on their
 * policy or with one described by make, model year and model from lookup lists. The constructor
 * reads the policy's vehicles and sets the PolicyVehicle flag, and that flag then decides which
 * validation attributes apply and which key is sent on enrolment. InitializeAsync loads the makes
 * into a picker source, and PopulateModels fetches models once the year and make pass validation.
 * LinkVehicle validates every property and checks location permission. It then enrols the vehicle,
 * starts telematics and opens the success page, or it opens the location-failure page or the error
 * handler.
 */
using Ardalis.GuardClauses;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Api.SmartDrive;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.Telematics;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.Register
{
    using Vehicle = CaltaZo.Mobile.Services.Api.Policy.Vehicle;

    /// <summary>
    /// Implements Prism's IInitializeAsync, so the async lookup of makes happens in InitializeAsync
    /// during navigation rather than in the constructor.
    /// </summary>
    public class JoinSmartDriveViewModel : BaseViewModel, IInitializeAsync
    {
        #region Private Properties

        private readonly INavigationService _navigationService;
        private readonly SmartDriveService _smartDriveService;
        private readonly IAnalyticsService _analyticsService;
        private readonly ILocationService _locationService;
        private readonly ILocalAppSettings _appSettings;
        private readonly TelematicsService _telematicsService;
        /// <summary>
        /// Becomes true when a non-null make is assigned, and this class never sets it back to
        /// false.
        /// </summary>
        private bool _isVehicleMakeSelected;

        private bool _hasAcceptedTsCs;
        private VehicleModels _selectedVehicleModel;
        private PickerSource _selectedVehicleMake;
        private Vehicle _selectedVehicle;
        /// <summary>
        /// Raw make lookup, kept alongside the picker projection so ValidateMakeYear can check each
        /// make's Years list.
        /// </summary>
        private IList<VehicleMakes> _vehicleMakes;
        private IList<PickerSource> _vehicleSource;
        private IList<VehicleModels> _vehicleModels;
        #endregion

        #region Commands

        public ICommand PopulateVehicleModelsCommand { get; }

        public ICommand NavigateToTsCsCommand { get; }

        public ICommand FaqSmartDriveCommand { get; }

        public ICommand LinkVehicleCommand { get; }

        #endregion

        /// <summary>
        /// Null when there is no policy information, because of the null-conditional read in the
        /// constructor.
        /// </summary>
        public IList<Vehicle> Vehicles { get; set; }
        private bool _allowPolicyVehicle = true;
        private bool _policyVehicle = true;
        /// <summary>
        /// Starts empty so that PopulateModels returns early until a year has been typed.
        /// </summary>
        private string _modelYear = string.Empty;

        public JoinSmartDriveViewModel(PolicyService policyService,
                                        SmartDriveService smartDriveService,
                                        ILocationService locationService,
                                        IAnalyticsService analyticsService,
                                        ILocalAppSettings appSettings,
                                        INavigationService navigationService,
                                        IPopupNavigation popupNavigation,
                                        TelematicsService telematicsService) : base(popupNavigation)
        {
            _smartDriveService = smartDriveService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _locationService = locationService;
            _appSettings = appSettings;
            _telematicsService = telematicsService;
            PopulateVehicleModelsCommand = new AsyncCommand(PopulateModels);
            NavigateToTsCsCommand = new AsyncCommand(NavigateToTsCs);
            FaqSmartDriveCommand = new AsyncCommand(FaqSmartDrive);
            LinkVehicleCommand = new AsyncCommand(LinkVehicle);

            Vehicles = policyService.PolicyInformation?.Vehicles;

            // With no policy vehicles, both flags go false and the make/year/model path becomes
            // the active one.
            if (Vehicles == null || Vehicles.Count == 0)
            {
                AllowPolicyVehicle = false;
                PolicyVehicle = false;
            }
            else
            {
                AllowPolicyVehicle = true;
                PolicyVehicle = true;
                // Preselects the first vehicle so SelectedVehicle is non-null while PolicyVehicle
                // is true, since EnrollAndLinkVehicle dereferences SelectedVehicle.RiskKey on that
                // path.
                SelectedVehicle = Vehicles[0];
            }
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Join SmartDrive View", "SmartDrive");

            // PopulateMakes fetches only while VehicleMakes is null, so a repeated initialise
            // reuses the loaded list.
            await PopulateMakes();
        }

        public bool AllowPolicyVehicle
        {
            get
            {
                return _allowPolicyVehicle;
            }
            set
            {
                SetProperty(ref _allowPolicyVehicle, value);
            }
        }

        public bool PolicyVehicle
        {
            get
            {
                return _policyVehicle;
            }
            set
            {
                SetProperty(ref _policyVehicle, value);
            }
        }

        /// <summary>
        /// A Range from true to true on a bool means false fails validation, so ValidateProperties
        /// blocks linking until the terms are accepted.
        /// </summary>
        [Range(typeof(bool), "true", "true", ErrorMessage = "You have to agree to the terms and conditions.")]
        public bool HasAcceptedTsCs
        {
            get { return _hasAcceptedTsCs; }

            set { SetProperty(ref _hasAcceptedTsCs, value); }
        }

        public IList<VehicleMakes> VehicleMakes
        {
            get { return _vehicleMakes; }
            set { SetProperty(ref _vehicleMakes, value); }
        }

        public IList<PickerSource> VehicleSource
        {
            get { return _vehicleSource; }
            set { SetProperty(ref _vehicleSource, value); }
        }

        public IList<VehicleModels> VehicleModels
        {
            get { return _vehicleModels; }
            set { SetProperty(ref _vehicleModels, value); }
        }

        /// <summary>
        /// Selected vehicle
        /// </summary>
        [RequiredIf(nameof(PolicyVehicle), false, IsInverted = true, ErrorMessage = "Select a vehicle")]
        public Vehicle SelectedVehicle
        {
            get
            {
                return _selectedVehicle;
            }
            set
            {
                SetProperty(ref _selectedVehicle, value);
            }
        }

        /// <summary>
        /// User entered vehicle's make year (Joining via Model Year)
        /// </summary>
        [RequiredIf(nameof(PolicyVehicle), false, ErrorMessage = "A valid vehicle model year is required")]
        [VehicleYear(ErrorMessage = "A valid vehicle model year is required.")]
        [CustomValidation(typeof(JoinSmartDriveViewModel), nameof(ValidateMakeYear))]
        public string ModelYear
        {
            get { return _modelYear; }

            set
            {
                SetProperty(ref _modelYear, value);
            }
        }

        /// <summary>
        /// User selects a vehicle make value
        /// </summary>
        [RequiredIf(nameof(PolicyVehicle), false, ErrorMessage = "A vehicle make is required")]
        public PickerSource SelectedVehicleMake
        {
            get { return _selectedVehicleMake; }

            set
            {
                // Assigning null leaves IsVehicleMakeSelected unchanged, and the flag is set
                // before the make itself raises its change.
                if (value != null)
                {
                    IsVehicleMakeSelected = true;
                }

                SetProperty(ref _selectedVehicleMake, value);
            }
        }

        /// <summary>
        /// User selects car's actual model, which was populated by the user entered year and vehicle make
        /// </summary>
        [RequiredIf(nameof(PolicyVehicle), false, ErrorMessage = "A vehicle model is required")]
        public VehicleModels SelectedVehicleModel
        {
            get { return _selectedVehicleModel; }

            set
            {
                SetProperty(ref _selectedVehicleModel, value);
            }
        }

        public bool IsVehicleMakeSelected
        {
            get { return _isVehicleMakeSelected; }

            set
            {
                SetProperty(ref _isVehicleMakeSelected, value);
            }
        }

        /// <summary>
        /// Finds the make whose Id equals the picker Key and fails only when the year parses but is
        /// missing from that make's Years. For example, with Years {2018, 2019}, "2020" fails and
        /// "2019" passes. A non-numeric year, no chosen make, makes not yet loaded, or a key with
        /// no matching make all return Success here, which leaves those cases to the other
        /// attributes.
        /// </summary>
        public static ValidationResult ValidateMakeYear(object value, ValidationContext context)
        {
            JoinSmartDriveViewModel viewModel = (JoinSmartDriveViewModel)context.ObjectInstance;

            if (int.TryParse(value.ToString(), out int year) && viewModel.SelectedVehicleMake != null && viewModel.VehicleMakes != null)
            {
                var selectedID = viewModel.SelectedVehicleMake.Key;
                var selectedMake = viewModel.VehicleMakes.FirstOrDefault(make => make.Id == selectedID);
                if (selectedMake != null && !selectedMake.Years.Contains(year))
                {
                    // Validation has a side effect here: it clears any models already loaded, so a
                    // stale model list never stays on screen for an invalid year.
                    viewModel.VehicleModels = null;
                    // Member names are attached only when the context supplies one, so the error
                    // can be tied to the ModelYear field.
                    return new ValidationResult("There are no available models for the selected vehicle make and year", context.MemberName != null ? new[] { context.MemberName } : null);
                }
            }          

            return ValidationResult.Success;
        }


        /// <summary>
        /// Popular makes get GroupId 1 and the rest get 2, and the picker source is built only when
        /// the lookup returns a list.
        /// </summary>
        private async Task PopulateMakes()
        {
            if (VehicleMakes == null)
            {
                VehicleMakes = await _smartDriveService.GetVehicleMakeLookup();

                if (VehicleMakes != null)
                {
                    VehicleSource = VehicleMakes.Select(p =>
                        new PickerSource
                        {
                            Key = p.Id,
                            DisplayValue = p.Name,
                            GroupId = p.Popular ? 1 : 2
                        }).ToList();
                }
            }
        }

        /// <summary>
        /// Returns silently until both a year and a make exist. Because of short-circuiting, the
        /// make is validated only after the year passes, and a failure on either clears the model
        /// list. The lookup runs only on the make/year/model path, for example
        /// GetVehicleModelLookup(makeKey, "2019").
        /// </summary>
        private async Task PopulateModels()
        {
            if (string.IsNullOrEmpty(ModelYear) || SelectedVehicleMake == null)
            {
                return;
            }

            if (!ValidateProperty(nameof(ModelYear)) || !ValidateProperty(nameof(SelectedVehicleMake)))
            {
                VehicleModels = null;
                return;
            }

            try
            {
                if (!PolicyVehicle)
                {
                    await ShowLoading("Retrieving vehicle models...");
                    var result = await _smartDriveService.GetVehicleModelLookup(SelectedVehicleMake.Key, ModelYear);

                    VehicleModels = result.ToList();
                    await HideLoading();
                }
            }
            catch (Exception ex)
            {
                // Hides the loading indicator shown before the failed lookup before showing the
                // error page.
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, pageTitle: "Join SmartDrive");
            }
        }

        /// <summary>
        /// Nothing runs unless every attribute-validated property passes. Permission is checked
        /// first and requested only if the check fails, and DeviceHelper decides whether always-on
        /// location is required. Enrolment happens only with permission granted.
        /// </summary>
        private async Task LinkVehicle()
        {
            if (!ValidateProperties()) return;

            try
            {
                var hasPermission = await _locationService.CheckPermissionsAsync(DeviceHelper.RequiresAlwaysLocationPermission());

                // Recorded after the check, whether or not a request dialog follows.
                _appSettings.LocationPrompted = true;

                if (!hasPermission)
                    hasPermission = await _locationService.RequestPermissionsAsync(DeviceHelper.RequiresAlwaysLocationPermission());
                if (hasPermission)
                {
                    await EnrollAndLinkVehicle();
                }
                else
                {
                    // Without permission no enrolment happens, and a modal page explains that
                    // always-on location is needed.
                    await _navigationService.NavigateAsync<LocationFailureView>(new NavigationParameters
                    {
                       {"IsModal", true },
                       {"Message", "In order to use this feature, please enable your location services."},
                       {"RequireAlwaysPermission", true }
                    });
                }
            }
            catch (SmartDriveClientException smartDriveClientException)
            {
                await HandleError(smartDriveClientException, errorMessage: smartDriveClientException.Message);
            }
            catch (Exception ex)
            {
                await HandleError(ex);
            }
            finally
            {
                // Runs on every exit, so an exception thrown after ShowLoading in
                // EnrollAndLinkVehicle still hides the indicator.
                await HideLoading();
            }
        }

        /// <summary>
        /// The first argument tells the service which key kind follows: the policy vehicle's
        /// RiskKey when PolicyVehicle is true, otherwise the chosen model's Code. Telematics is
        /// started only after enrolment succeeds, and any exception from either call propagates to
        /// LinkVehicle's handlers. The success page opens only after both calls complete.
        /// </summary>
        private async Task EnrollAndLinkVehicle()
        {
            await ShowLoading("Linking vehicle...");
            await _smartDriveService.EnrollSmartDriveAsync(PolicyVehicle, PolicyVehicle ? SelectedVehicle.RiskKey : SelectedVehicleModel.Code);
            await _telematicsService.StartTelematicsAsync(false);
            await HideLoading();

            // Null selections are logged as "" or 0. SelectedVehicle is not cleared when
            // PolicyVehicle changes, so the preselected policy vehicle can still fill Description
            // and Year on the other path.
            _analyticsService.TrackEvent("SmartDrive-Join-Success", new Dictionary<string, object>
            {
                { "Description", SelectedVehicle != null ? SelectedVehicle.Description : "" },
                { "Year", SelectedVehicle != null ? SelectedVehicle.Year : 0 },
                { "Code", SelectedVehicleModel != null ? SelectedVehicleModel.Code : "" }
            });

            await _navigationService.NavigateAsync<JoinSmartDriveSuccessView>();
        }

        /// <summary>
        /// Logs the same three fields as the success event, then shows the error. errorMessage is
        /// null for general exceptions, so ShowErrorAsync receives no custom message in that case.
        /// </summary>
        private async Task HandleError(Exception ex, string pageTitle = "Join SmartDrive", string errorMessage = null)
        {
            _analyticsService.TrackEvent("SmartDrive-Join-Fail", new Dictionary<string, object>
            {
                { "Description", SelectedVehicle != null ? SelectedVehicle.Description : "" },
                { "Year", SelectedVehicle != null ? SelectedVehicle.Year : 0 },
                { "Code", SelectedVehicleModel != null ? SelectedVehicleModel.Code : "" }
            });

            await _navigationService.ShowErrorAsync(ex, pageTitle, message: errorMessage);
        }

        private async Task NavigateToTsCs()
        {
            _analyticsService.TrackEvent("SmartDrive-Ts and Cs-Show");
            // AppSettings here is a static settings type, separate from the injected _appSettings
            // instance.
            await _navigationService.NavigateAsync<SmartDriveWebView>(new NavigationParameters
            {
                {"URL", AppSettings.SmartDrive.TermsConditionsUrl},
                {"PageTitle", "Terms & conditions"},
                {"Heading", "SmartDrive terms & conditions"}
            });
        }

        /// <summary>
        /// Same shape as NavigateToTsCs: the analytics event is logged first, then the shared web
        /// view opens with the FAQ URL and titles.
        /// </summary>
        private async Task FaqSmartDrive()
        {
            _analyticsService.TrackEvent("SmartDrive-FAQ-Show");
            await _navigationService.NavigateAsync<SmartDriveWebView>(new NavigationParameters
            {
                {"URL", AppSettings.SmartDrive.FaqUrl},
                {"PageTitle", "FAQ"},
                {"Heading", "SmartDrive FAQ"}
            });
        }
    }
}
