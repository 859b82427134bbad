/*
 * Drives a screen for correcting a policy vehicle's licence, VIN/chassis and engine numbers.
 * Initialize reads the navigation parameters and fills the fields by one of three routes: it loads
 * a single risk straight away, shows a picker when there are several risks (choosing one runs
 * UpdateVehicleFromPicker), or, when no risk list is passed, takes the values directly from the
 * parameters. The fields can also be filled by scanning a licence disc barcode, going through a
 * camera permission check, a modal scanner page and PopulateScanResults. UpdateDetails validates
 * the fields and sends them with the policy number and risk key that loading stored. It then calls
 * the caller's callback and navigates back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.BarcodeScanner;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.Essentials;
using Xamarin.Forms;
using PermissionStatus = Xamarin.Essentials.PermissionStatus;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    public class UpdateVehicleDetailsViewModel : BaseViewModel, IInitialize
    {
        internal const string UnableToInterpretBarcode = "We were unable to interpret the license barcode. Please try again later.";
        internal const string InvalidBarcode = "We are unable to scan the barcode. Please try again.";
        
        private readonly IPermissionService _permissionService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPageDialogService _dialogService;
        private readonly IRiskInformationService _riskInformationService;
        private readonly PolicyService _policyService;

        /// <summary>
        /// Stops a second scan-error alert from opening while one is already shown. It is set
        /// before awaiting the dialog and cleared once the dialog is dismissed.
        /// </summary>
        private bool _messageDisplayed;
        private string _licenseNumber;
        private string _chassisNumber;
        private string _engineNumber;
        /// <summary>
        /// Raw barcode text, kept only when a scan produced a VIN, and sent along with the update.
        /// A later scan without a VIN leaves the earlier value in place.
        /// </summary>
        private string _scanString;
        private List<Risk> _vehicleRisks;
        private Risk _selectedVehicle;
        private VehicleInformation _vehicleInformation;
        /// <summary>
        /// Fallback for the LicenseNumber getter when _licenseNumber is null. It is filled from the
        /// same source as the licence number on both loading routes.
        /// </summary>
        private string _registrationNumber;
        private string _totalRiskPremium;
        private string _riskDescription;
        /// <summary>
        /// Policy part of the risk key. Together with _riskKey it rebuilds "policy/risk" for the
        /// update call, the analytics and the risk lookup in UpdateDetails.
        /// </summary>
        private string _otNumber;
        private string _riskKey;
        /// <summary>
        /// Set only on the parameter route, so a vehicle loaded through the picker has no callback.
        /// It is invoked without being awaited after a successful update.
        /// </summary>
        private Func<Task> _onUpdate;
        private bool _chooseVehicle;
        private bool _showSubSection;
        private string _navigationSource;
        private string _navigationRoute;
        private bool _isTrailer;

        public List<Risk> VehicleRisks
        {
            get => _vehicleRisks;
            set => SetProperty(ref _vehicleRisks, value);
        }

        public VehicleInformation VehicleInformation
        {
            get => _vehicleInformation;
            set => SetProperty(ref _vehicleInformation, value);
        }

        public bool ChooseVehicle
        {
            get => _chooseVehicle;
            set => SetProperty(ref _chooseVehicle, value);
        }

        public bool ShowSubSection
        {
            get => _showSubSection;
            set => SetProperty(ref _showSubSection, value);
        }

        public Risk SelectedVehicle
        {
            get => _selectedVehicle;
            set
            {
                SetProperty(ref _selectedVehicle, value);
                // A null selection stores the null but starts no load, so the fields keep their
                // previous values.
                if (value == null)
                    return;
                // The load runs fire-and-forget from a property setter, so the setter returns
                // before the fields are filled. Any failure is shown as an error page by
                // UpdateVehicleFromPicker, never surfaced here.
                UpdateVehicleFromPicker(value).ConfigureAwait(false);
            }
        }

        public UpdateVehicleDetailsViewModel(PolicyService policyService,
            IAnalyticsService analyticsService,
            IPageDialogService dialogService,
            IPermissionService permissionService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation, IRiskInformationService riskInformationService) : base(popupNavigation)
        {
            _permissionService = permissionService;
            _analyticsService = analyticsService;
            _dialogService = dialogService;
            _policyService = policyService;
            _navigationService = navigationService;
            _riskInformationService = riskInformationService;
            
            ScanLicenseCommand = new AsyncCommand(AttemptInitializeScanner);
            UpdateDetailsCommand = new AsyncCommand(UpdateDetails);
        }
      
        /// <summary>
        /// Because this is async void, exceptions can't reach the caller. The awaited
        /// UpdateVehicleFromPicker catches its own exceptions.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            // Requires the injected analytics service to be a CombinedAnalyticsService, otherwise
            // the cast throws. A blank source becomes an empty string, while the route is used as
            // is.
            _navigationSource = !string.IsNullOrWhiteSpace(((CombinedAnalyticsService)_analyticsService).NavigationSource) ? ((CombinedAnalyticsService)_analyticsService).NavigationSource : "";
            _navigationRoute =  ((CombinedAnalyticsService)_analyticsService).NavigationRoute;
            _analyticsService.TrackEvent("update_vehicle_Details_open", new Dictionary<string, object> {{"source", _navigationSource}, {"route", _navigationRoute}});
            
            // Back navigation skips reloading, so values already on screen, including scanned or
            // edited ones, are kept.
            if(parameters != null && parameters.GetNavigationMode() != NavigationMode.Back)
            {

                var vehicles = parameters.GetValue<List<Risk>>("VehicleRisks");

                if (vehicles != null && vehicles.Any())
                {
                    // Exactly one risk is loaded without showing a picker. Two or more fill
                    // VehicleRisks and turn on ChooseVehicle so the user picks through
                    // SelectedVehicle.
                    if (vehicles.Count == 1)
                    {
                        await UpdateVehicleFromPicker(vehicles.FirstOrDefault());
                    }
                    else
                    {
                        ChooseVehicle = true;
                        VehicleRisks = vehicles;
                    }
                }
                else
                {
                    // With no risk list, every value comes from the parameters. Missing keys give
                    // null strings and false for IsTrailer.
                    ShowSubSection = true;
                    ChassisNumber = parameters.GetValue<string>("ChassisNumber");
                    LicenseNumber = parameters.GetValue<string>("RegistrationNumber");
                    EngineNumber = parameters.GetValue<string>("EngineNumber");
                    TotalRiskPremium = parameters.GetValue<string>("TotalRiskPremium");
                    RiskDescription = parameters.GetValue<string>("RiskDescription");
                    IsTrailer = parameters.GetValue<bool>("IsTrailer");
                    _registrationNumber = parameters.GetValue<string>("RegistrationNumber");
                    _otNumber = parameters.GetValue<string>("OtNumber");
                    _riskKey = parameters.GetValue<string>("RiskKey");
                    _onUpdate = parameters.GetValue<Func<Task>>("UpdateAction");
                 
                    // SetProperty only raises a change when the value differs, so this raises
                    // ChassisNumber again unconditionally.
                    RaisePropertyChanged(nameof(ChassisNumber));
                }
            }
        }

        /// <summary>
        /// Splits the risk key, fetches the vehicle record and copies its values into the bound
        /// fields. A blank key does nothing. A null record sets the fields to null but still shows
        /// the sub-section.
        /// </summary>
        private async Task UpdateVehicleFromPicker(Risk value)
        {
            try
            {
                // RiskKey is expected as "policy/risk", for example "P123/4" gives policy "P123"
                // and risk "4". A key without a '/' throws on index 1 and the catch below shows
                // the error, leaving the fields unchanged.
                if (!string.IsNullOrWhiteSpace(value.RiskKey)) {
                    var policyNumber = value.RiskKey.Split('/')[0];
                    var riskKey = value.RiskKey.Split('/')[1];
                    _otNumber = policyNumber;
                    _riskKey = riskKey;
                    var vehicleInfo = await _riskInformationService.GetVehicleInformation(policyNumber, riskKey);
                    VehicleInformation = vehicleInfo;
                    ChassisNumber = VehicleInformation?.ChassisNumber;
                    LicenseNumber = VehicleInformation?.RegistrationNumber;
                    EngineNumber = VehicleInformation?.EngineNumber;
                    // Invariant culture keeps the decimal point regardless of the device locale,
                    // for example 1234.5 becomes "1234.5" rather than "1234,5".
                    TotalRiskPremium = VehicleInformation?.TotalRiskPremium.ToString(CultureInfo.InvariantCulture);
                    RiskDescription = VehicleInformation?.RiskDescription;
                    _registrationNumber = VehicleInformation?.RegistrationNumber;
                    ShowSubSection = true;
                }
              


            }
            catch (Exception e)
            {
                // Any failure, including a key without '/', or a service error, opens an error
                // page that pops back.
                await _navigationService.ShowErrorAsync(e, "Error", null, null, PageBehaviour.Pop);
            }
           

        }
        
        /// <summary>
        /// Checks the camera permission first and asks for it only if it isn't already granted.
        /// Either grant opens the scanner, and a refusal shows a failure page that pops back.
        /// </summary>
        private async Task AttemptInitializeScanner()
        {
            if (await _permissionService.CheckPermissionStatus<Xamarin.Essentials.Permissions.Camera>() ==
                PermissionStatus.Granted)
                await ScanLicenseDisc();

            else if (await _permissionService.RequestPermission<Xamarin.Essentials.Permissions.Camera>() ==
                     PermissionStatus.Granted)
                await ScanLicenseDisc();

            else
                await _navigationService.NavigateAsync<PermissionFailureView>(new NavigationParameters
                {
                    { "Behaviour", PageBehaviour.Pop },
                    { "Heading", "We were unable to access your device's camera." },
                    { "Message", "To use this feature, please grant the permission from your device settings." }
                });
        }

        /// <summary>
        /// Opens the scanner modally and hands it two commands. One receives the decoded text and
        /// the other handles cancel. Both close the modal page themselves.
        /// </summary>
        private async Task ScanLicenseDisc()
        {
            _analyticsService.TrackEvent("Tap Scan License Disc Button", new Dictionary<string, object>
            {
                {"Source", "Update Vehicle Details View" }
            });
         

            var navigation = await _navigationService.NavigateAsync<ScannerView>(new NavigationParameters
            {
                {"TopText", "Align the red line with the license disc barcode. Scanning will happen automatically."},
                {
                    "OnResultReceivedCommand",
                    new Command<string>(info =>
                    {
                        // The result is marshalled to the main thread because it triggers
                        // navigation and bound property changes. The scanner is popped before the
                        // text is parsed.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await _navigationService.GoBackAsync(null, true, false);

                            await PopulateScanResults(info);
                        });
                    })
                },
                {
                    "OnCancelCommand",
                    new Command(async () => { await _navigationService.GoBackAsync(null, true, false); })
                }
            }, useModalNavigation: true, animated: true);

            // A failed navigation is logged with the whole result object and shown as an error
            // page. Only a successful open records the content view.
            if (!navigation.Success)
            {
                Log.Error("Error navigating to scanner view from UpdateVehicleDetailsView. {@Error}", navigation);

                await _navigationService.ShowErrorAsync("Scan License Disc", "Error",
                    "Something went wrong while trying to scan your vehicle licence disc.", PageBehaviour.Pop);
            }
            else
            {
                _analyticsService.TrackContentViewEvent("Scan Vehicle License Disc View","Risks");
            }
        }

        /// <summary>
        /// Decodes the barcode text into licence, VIN and engine numbers. Blank input is turned
        /// into an exception so that it reaches the same alert as decoding failures.
        /// </summary>
        private async Task PopulateScanResults(string scanString)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(scanString))
                    throw new InvalidOperationException();

                var response = MasterLicenseLookup.GetLicenses(scanString);

                // The first pass takes the first decoded licence that has a registration number.
                // Without a match, the barcode is decoded again in the alternative mode and its
                // fields are normalised.
                var licensePlate = response.FirstOrDefault(x => x != null && !string.IsNullOrWhiteSpace(x.RegistrationNumber));
                if (licensePlate != null)
                {
                    ChassisNumber = licensePlate.VIN;
                    LicenseNumber = licensePlate.RegistrationNumber;
                    EngineNumber = licensePlate.EngineNr;

                }
                else
                {
                    // The fields are overwritten even when this second pass finds no licence, in
                    // which case each receives the normalised form of null.
                    response = MasterLicenseLookup.GetLicenses(scanString, true);

                    licensePlate = response.FirstOrDefault(x => x != null && !string.IsNullOrWhiteSpace(x.RegistrationNumber));

                    ChassisNumber = TextPrepping.NormalizeString(licensePlate?.VIN);
                    LicenseNumber = TextPrepping.NormalizeString(licensePlate?.RegistrationNumber);
                    EngineNumber = TextPrepping.NormalizeString(licensePlate?.EngineNr);

                }

                // Only a scan that yields a VIN is kept for sending. A scan with a registration
                // number but no VIN fills the fields without storing the text.
                if (!string.IsNullOrEmpty(licensePlate?.VIN))
                    _scanString = scanString;
            }
            catch (Exception e)
            {
                Log.Error(e, e.Message);
                // Every failure is logged and reported with one fixed message.
                await ShowScanError("We were unable to interpret the license barcode. Please try again later.");
            }
        }

        /// <summary>
        /// The failure is tracked each time, even when the alert is suppressed because another one
        /// is still open.
        /// </summary>
        private async Task ShowScanError(string message)
        {
            _analyticsService.TrackEvent("license_barcode_extract_fail", new Dictionary<string, object>{
                { "source", "Update Vehicle Details View" }});

                if(!_messageDisplayed)
                {
                    _messageDisplayed = true;
                    await _dialogService.DisplayAlertAsync("Invalid", message, "Ok");
                    _messageDisplayed = false;
                }
            
        }
        
        [Required(ErrorMessage = "A registration number is required.")]
        public string LicenseNumber
        {
            // Upper-cases on read, so "ca123gp" reads as "CA123GP". The fallback applies only when
            // _licenseNumber is null; an empty string is returned as an empty string and does not
            // fall back.
            get => _licenseNumber?.ToUpper() ?? _registrationNumber?.ToUpper();
             set => SetProperty(ref _licenseNumber, value);
        }

        [AlphaNumeric(ErrorMessage = "VIN / Chassis number must be alpha-numeric")]
        public string ChassisNumber
        {
            get => _chassisNumber;
            set => SetProperty(ref _chassisNumber, value);
        }

        [AlphaNumeric(ErrorMessage = "Engine number must be alpha-numeric")]
        public string EngineNumber
        {
            get => _engineNumber;
            set => SetProperty(ref _engineNumber, value);
        }
        
        public string RiskDescription
        {
            get => _riskDescription;
            set => SetProperty(ref _riskDescription, value);
        }
        
        /// <summary>
        /// Display-only text. Neither it nor RiskDescription nor IsTrailer is sent by
        /// UpdateDetails.
        /// </summary>
        public string TotalRiskPremium
        {
            get => _totalRiskPremium;
            set => SetProperty(ref _totalRiskPremium, value);
        }
        
        public bool IsTrailer
        {
            get => _isTrailer;
            set => SetProperty(ref _isTrailer, value);
        }

        public ICommand UpdateDetailsCommand { get; }

        public ICommand ScanLicenseCommand { get; }

        /// <summary>
        /// The policy, product and risk lookups only feed analytics; the update itself uses
        /// _otNumber, _riskKey and the entered fields. Failed validation sends nothing.
        /// </summary>
        public async Task UpdateDetails()
        {
            try
            {
                // A missing policy list or a missing match gives null, and the analytics then
                // record null values.
                var policy = _policyService.PolicyInformation?.Policies
                    ?.FirstOrDefault(x => x.PolicyNumber.Equals(_otNumber));
                
                // Takes the first product whose key starts with "OU" or "NP". A key shorter than
                // two characters makes Substring throw, which ends in the general catch.
                var product = policy?.Products
                    ?.FirstOrDefault(y => y.ProductKey.Substring(0, 2) == "OU" || y.ProductKey.Substring(0, 2) == "NP");

                var risk= product?.Risks
                        .FirstOrDefault(z => (z.RiskKey).Equals(_otNumber + '/' + _riskKey));

                if (ValidateProperties())
                {
                    await ShowLoading("Updating vehicle details...");

                    // _scanString is null unless a scan produced a VIN.
                    var result = await _policyService.UpdateVehicleInformation(_otNumber, _riskKey, LicenseNumber,
                        EngineNumber, ChassisNumber, _scanString);

                    _analyticsService.TrackEvent("update_vehicle_details", new Dictionary<string, object>
                    {
                        {"License Number", LicenseNumber},
                        {"Chassis Number", ChassisNumber},
                        {"Engine Number", EngineNumber},
                        {"Risk Code", risk?.RiskCode},
                        {"Risk Key", _otNumber + "/" + _riskKey},
                        {"Policy Number", policy?.PolicyNumber},
                        {"Product", product?.ProductKey},
                        {"source", _navigationSource},
                        {"route", _navigationRoute}
                        
                    });
                    // Hidden here so the loading indicator is gone before the error page or back
                    // navigation. The finally block hides it again for exceptions thrown while it
                    // is showing.
                    await HideLoading();
                    
                    if (result.Success)
                    {
                        // The callback's task isn't awaited, so navigating back does not wait for
                        // the caller's refresh.
                        _onUpdate?.Invoke();
                        await _navigationService.GoBackAsync();
                    }
                    else
                    {
                        await _navigationService.ShowErrorAsync("Error", "Error", result.Message, PageBehaviour.Pop);
                    }
                }
            }
            catch (VehicleDetailsConflictException ex)
            {
                await _navigationService.ShowErrorAsync("Error", "Error", ex.Message, PageBehaviour.Pop);
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Error", null, null, PageBehaviour.Pop);
            }
            finally
            {
                await HideLoading();
            }
        }
    }
}
