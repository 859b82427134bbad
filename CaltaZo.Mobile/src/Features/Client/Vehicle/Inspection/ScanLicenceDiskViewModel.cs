/*
 * Runs the licence-disc scanning step of a vehicle inspection and fills the shared
 * SubmitInspectionDto held by VehicleService. InitializeAsync stores the device location on that
 * DTO, loads the vehicles awaiting inspection if none are loaded, and selects the vehicle when
 * there is just one. The scan command checks that a vehicle is selected and camera permission is
 * granted, then opens the camera page with a callback. The callback shrinks the photo, sends it to
 * the barcode API with the vehicle's risk key, stores the disc data and shows a modal success
 * page. Its buttons lead to Completed or SecondaryButtonCommand, and from there to the odometer or
 * pictures step, carrying the HasDiscrepancy flag.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using FFImageLoading;
using Plugin.Media.Abstractions;
using Prism.Navigation;
using Prism.Services.Dialogs;
using Rg.Plugins.Popup.Contracts;
using CaltaZo.Mobile.Controls.CameraPreview;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Extensions;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.BarcodeScanner;
using CaltaZo.Mobile.Services.Api.Vehicle;
using CaltaZo.Mobile.Services.Api.Vehicle.Inspection;
using CaltaZo.Mobile.Services.Dialogs;
using CaltaZo.Mobile.Services.FileOptimizers;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Media;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Services.Scanning.Barcode;
using Refit;
using Serilog;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Vehicle.Inspection
{
    public sealed class ScanLicenceDiskViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly VehicleService _vehicleService;
        private readonly INavigationService _navigationService;
        private readonly ILocationService _locationService;
        private readonly IPermissionService _permissionService;
        private readonly IMediaService _mediaService;
        private readonly ImageOptimizer _imageOptimizer;
        private readonly IBarcodeScannerApiClient _barcodeScannerApiClient;
        private readonly ICustomDialogService _customDialogService;
        private List<VehicleInspectionDetail>? _vehicles;
        private VehicleInspectionDetail? _selectedVehicle;
        /// <summary>
        /// Set from each scan result and read when choosing the success page. Completed clears it
        /// when the user confirms the make. HandleSuccessScreenNavigation passes it to the next
        /// step.
        /// </summary>
        public bool HasDiscrepancy { get; set; } = false;
        /// <summary>
        /// These three delegates are built once in the constructor and handed to the success page
        /// and the dialog as parameters. The INavigationService they receive is ignored, and the
        /// methods they call use _navigationService instead.
        /// </summary>
        private readonly Func<INavigationService, Task> _onCompleted;
        private readonly Func<INavigationService, Task> _onContinueDialog;
        private readonly Func<INavigationService, Task> _onSecondaryButtonCommand;

        public ScanLicenceDiskViewModel(
            VehicleService vehicleService,
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            ILocationService locationService,
            IPermissionService permissionService,
            IMediaService mediaService,
            ImageOptimizer imageOptimizer,
            IBarcodeScannerApiClient barcodeScannerApiClient,
            ICustomDialogService customDialogService) : base(popupNavigation)
        {
            _mediaService = mediaService;
            ScanLicenceDiskCommand = new AsyncCommand(ScanLicenseDiskAsync);
            _vehicleService = vehicleService;
            _navigationService = navigationService;
            _locationService = locationService;
            _analyticsService = analyticsService;
            _permissionService = permissionService;
            _imageOptimizer = imageOptimizer;
            _barcodeScannerApiClient = barcodeScannerApiClient;
            _customDialogService = customDialogService;

            // Each new view model replaces the shared inspection DTO with an empty one. Later code
            // fills its Location, Detail and ScanResult, and the null-forgiving accesses on
            // VehicleBeingInspected rely on this assignment.
            _vehicleService.VehicleBeingInspected = new SubmitInspectionDto();

            _onCompleted = _ => Completed();
            _onContinueDialog =  _ => ContinueDialog();
            _onSecondaryButtonCommand = _ => SecondaryButtonCommand();
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Vehicle Inspection - Scan licence disk", "Vehicle Inspection");

            await ShowLoading();

            // A null location is not an error here: it is recorded below as latitude 0 and
            // longitude 0.
            var location = await _locationService.GetLocation();

            // The vehicles waiting for inspection are fetched when the first inspection starts.
            if (_vehicleService.InspectionDetails?.Inspection == null)
            {
                await _vehicleService.RefreshInspectionDetails();
            }

            await HideLoading();

            // The timestamp comes from DateTime.Now, so it is local device time, not UTC.
            _vehicleService.VehicleBeingInspected!.Location = new Plugin.Media.Abstractions.Location
            {
                Timestamp = DateTime.Now,
                Latitude = location?.Latitude ?? 0,
                Longitude = location?.Longitude ?? 0
            };

            // Assumes InspectionDetails is non-null once RefreshInspectionDetails has run or an
            // earlier inspection loaded it.
            Vehicles = _vehicleService.InspectionDetails!.Inspection;

            // Only a single vehicle is selected automatically, and the SelectedVehicle setter also
            // writes it to the DTO. With zero or several vehicles the user must pick one, or the
            // Required check stops the scan.
            if (Vehicles?.Count == 1)
            {
                SelectedVehicle = Vehicles[0];
            }
        }

        /// <summary>
        /// Returns null when the API answers but gives no Value; the caller shows "Scanning failed"
        /// for that. HasDiscrepancy is updated even in that case. If a call throws, the loading
        /// overlay stays up here and the caller's catch hides it.
        /// </summary>
        internal async Task<BarcodeScanResult?> GetScanResultAsync(byte[] image)
        {
            await ShowLoading();

            using var imageStream = new MemoryStream(image);
            var optimizedImage = await _imageOptimizer.OptimizeAsync(imageStream, 0, 1500, 1500);

            // Wraps the optimised stream as a Refit multipart StreamPart, with "Barcode" as its
            // file name.
            var imageBytes = new StreamPart(optimizedImage, "Barcode");

            // RiskKey can still be null at runtime; the ! only silences the compiler warning.
            var scanResult = await _barcodeScannerApiClient.ScanAsync(imageBytes, SelectedVehicle?.RiskKey!);

            HasDiscrepancy = scanResult.HasDiscrepency;

            await HideLoading();

            return null != scanResult.Value ? scanResult : null;
        }

        /// <summary>
        /// Runs synchronously despite its name. It logs the raw scan string, stores a
        /// LicenseDiscInformation built from that value on the DTO, then logs the success with
        /// license_disk "1". SelectedVehicle is expected to be set, because validation ran before
        /// the camera opened.
        /// </summary>
        private void HandleScanResultAsync(BarcodeScanResult scanResult)
        {
            _analyticsService.TrackEvent("barcode_scan", new Dictionary<string, dynamic>
            {
                {"risk_code", SelectedVehicle!.RiskCode!},
                {"risk_key", SelectedVehicle.RiskKey!},
                {"source", "vehicle_inspection"},
                {"scan_string", scanResult.Value}
            });

            _vehicleService.VehicleBeingInspected!.ScanResult =
                new LicenseDiscInformation(scanResult.Value);

            _analyticsService.TrackEvent("vehicle inspection disk scan success", new Dictionary<string, dynamic>
            {
                {"risk_code", SelectedVehicle!.RiskCode!},
                {"risk_key", SelectedVehicle.RiskKey!},
                {"source", "vehicle_inspection"},
                {"license_disk", "1"}
            });
        }

        private async Task<bool> HasPermissionAsync()
        {
            var status = await _permissionService.CheckPermissionStatus<Permissions.Camera>();
            // Prompts only when the current status is not Granted. A denied or any other status
            // returns false, and the scan then ends with no message.
            return status == PermissionStatus.Granted || await _permissionService.RequestPermission<Permissions.Camera>() == PermissionStatus.Granted;
        }

        internal async Task ScanLicenseDiskAsync()
        {
            try
            {
                // SelectedVehicle has a Required attribute. When validation fails, the method
                // returns before the permission prompt or the camera.
                if (!ValidateProperties())
                {
                    return;
                }

                if (!await HasPermissionAsync())
                {
                    return;
                }

                // The camera page gets this local function as a navigation parameter and calls it
                // with the captured image. It has its own try/catch so errors raised during the
                // scan are handled here, with their own message and analytics.
                async Task OnPageClosedWithImageAsync(INavigationService navService, StreamImageSource image)
                {
                    try
                    {
                        // Reads the whole image stream into memory, because GetScanResultAsync
                        // takes a byte array.
                        var file = (await image.Stream(CancellationToken.None)).ToByteArray();

                        var scanResult = await GetScanResultAsync(file);

                        if (scanResult is null)
                        {
                            await navService.ShowErrorAsync("Vehicle Inspection", "Scanning failed",
                            "Unable to scan your license disc. Please try again");
                            return;
                        }

                        // Runs only for a non-null result, so the disc data is stored only when
                        // the API returned a Value.
                        HandleScanResultAsync(scanResult);

                        await NavigateToSuccessScreen(navService);
                    }
                    catch (Exception ex)
                    {
                        // GetScanResultAsync may have thrown after showing the loading overlay, so
                        // it is hidden here before the error is shown.
                        await HideLoading();

                        Log.Error(ex, "Unable to scan license disk");

                        await navService.ShowErrorAsync("Vehicle Inspection", "Barcode not valid.",
                            "We could not detect the details from your barcode. Please try again.");

                        // The failure event is logged only when a vehicle is selected, because it
                        // needs the risk code and key.
                        if (SelectedVehicle != null)
                        {
                            _analyticsService.TrackEvent("vehicle_inspection_barcode_invalid_page", new Dictionary<string, dynamic>
                            {
                                { "risk_code", SelectedVehicle?.RiskCode! },
                                { "risk_key", SelectedVehicle?.RiskKey! },
                                { "license_disk", "0" }
                            });
                        }
                    }
                }

                // The key "ImageReceivedCommand" is how the callback is handed over. The cast
                // gives the method group the delegate type stored in the parameters.
                await _navigationService.NavigateAsync<CameraPreviewView>(new NavigationParameters
                {
                    { "ImageReceivedCommand", (Func<INavigationService, StreamImageSource, Task>)OnPageClosedWithImageAsync }
                });
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Unable to scan license disk.");

                await _navigationService.ShowErrorAsync("Vehicle Inspection", "Unable to scan.",
                    "An error occurred trying to scan the barcode. Please try again.");
            }
        }

        /// <summary>
        /// Shows one of two modal success pages. With a discrepancy, the page asks the user to
        /// confirm the recorded make: YES leads to Completed and NO to SecondaryButtonCommand.
        /// Without one, a plain page offers CONTINUE, which also leads to Completed.
        /// </summary>
        private async Task NavigateToSuccessScreen(INavigationService navigationService)
        {
            if (HasDiscrepancy)
            {
                var analyticsDictionary = new Dictionary<string, dynamic>
                {
                    {"risk_code", SelectedVehicle!.RiskCode!},
                    {"risk_key", SelectedVehicle.RiskKey!}
                };

                await navigationService.NavigateAsync<SuccessView>(new NavigationParameters
                {
                    {"SecondaryMessage", "Is this the correct details for the vehicle that you are completing the vehicle inspection for?" },
                    {"SecondaryButtonText", "NO" },
                    {"HasSecondaryButton", true },
                    {"OnSecondaryButtonCommand", _onSecondaryButtonCommand},
                    {"ContinueButtonText", "YES, IT'S CORRECT" },
                    {"PageTitle", "Vehicle Inspection" },
                    {"Heading", "Scan completed" },
                    {"Message", $"We have your vehicle make recorded as: {SelectedVehicle!.AltDescription}"},
                    {"HasNavigationBar", false},
                    {"OnContinue", _onCompleted},
                    {"AnalyticsDictionary", analyticsDictionary},
                    {"AnalyticsEvent", "vehicle_inspection_discrepancy_view"}
                }, useModalNavigation: true);
            }
            else
            {
                await navigationService.NavigateAsync<SuccessView>(new NavigationParameters
                {
                    { "ContinueButtonText", "CONTINUE" },
                    { "PageTitle", "Vehicle Inspection" },
                    { "Heading", "Scan completed" },
                    { "Message", "All your vehicle details have been successfully captured from your license disc."},
                    { "HasNavigationBar", false },
                    { "OnContinue", _onCompleted }
                }, useModalNavigation: true);
            }
            await HideLoading();
        }

        /// <summary>
        /// Handles the NO answer on the discrepancy page. It logs the choice while HasDiscrepancy
        /// is still true, then opens a dialog whose primary button runs ContinueDialog. The flag is
        /// not cleared, so the next step is told there is a discrepancy.
        /// </summary>
        private Task SecondaryButtonCommand()
        {
            _analyticsService.TrackEvent("vehicle_inspection_discrepancy", new Dictionary<string, dynamic>
            {
                    { "risk_code", SelectedVehicle!.RiskCode! },
                    { "risk_key", SelectedVehicle.RiskKey! },
                    { "option_selected", "NO" },
                    { "discrepancy", HasDiscrepancy }
                }
            );

            var dialogParams = new DialogParameters
            {
                {"Title", "Vehicle inspection"},
                {"Message", "Not a problem! You can proceed with the rest of the inspection and an advisor will call you to capture the make correctly."},
                {"PrimaryButtonText", "CONTINUE"},
                {"_primaryButtonAction", _onContinueDialog},
                {"Image", "icon_error"},
                {"MessageHorizontalTextAlignment", TextAlignment.Center}
            };

            return _customDialogService.ShowDialogAsync("CustomDialog", dialogParams);
        }

        /// <summary>
        /// Continues after the NO dialog with HasDiscrepancy left true.
        /// </summary>
        public async Task ContinueDialog()
        {
            _analyticsService.TrackEvent("vehicle_inspection_discrepancy_continue", new Dictionary<string, dynamic>
            {
                    { "risk_code", SelectedVehicle!.RiskCode!},
                    { "risk_key", SelectedVehicle.RiskKey!}
                }
            );

            await HandleSuccessScreenNavigation();
        }

        /// <summary>
        /// Handles YES on the discrepancy page and CONTINUE on the plain page. Each logs a
        /// different analytics event before moving to the next step.
        /// </summary>
        public async Task Completed()
        {
            if (HasDiscrepancy)
            {
                // The flag is cleared before the event is logged, so the event records discrepancy
                // false and the next step gets false. Confirming the make counts as no
                // discrepancy.
                HasDiscrepancy = false;
                _analyticsService.TrackEvent("vehicle_inspection_discrepancy", new Dictionary<string, dynamic>
                {
                    { "risk_code", SelectedVehicle!.RiskCode!},
                    { "risk_key", SelectedVehicle.RiskKey!},
                    { "option_selected", "YES, its correct" },
                    { "discrepancy", HasDiscrepancy }
                }
                );
            }
            else
            {
                _analyticsService.TrackEvent("vehicle inspection disk scan continue", new Dictionary<string, dynamic>
                {
                    { "risk_code", SelectedVehicle!.RiskCode!},
                    { "risk_key", SelectedVehicle.RiskKey!}
                });
            }

            await HandleSuccessScreenNavigation();
        }

        private async Task HandleSuccessScreenNavigation()
        {
            // Closes the modal success page first, so the next step is pushed onto the regular
            // stack and not onto the modal.
            await _navigationService.GoBackAsync(useModalNavigation: true);

            await ShowLoading();

            // The value passed here is true only after the NO path. After YES, or a scan with no
            // discrepancy, it is false.
            var navigationParameters = new NavigationParameters
            {
                { "HasDiscrepancy", HasDiscrepancy }
            };

            // A vehicle needing an odometer or engine-hours reading goes to the reading step; one
            // needing none goes straight to vehicle pictures.
            if (SelectedVehicle!.OdometerRequired != EngineReadingType.NONE)
            {
                await _navigationService.NavigateAsync<AddOdometerReadingView>(navigationParameters);
            }
            else
            {
                await _navigationService.NavigateAsync<AddVehicleViewPicturesView>(navigationParameters, useModalNavigation: false);
            }

            await HideLoading();
        }
        
        [Required(ErrorMessage = "Please select a vehicle")]
        public VehicleInspectionDetail? SelectedVehicle
        {
            get => _selectedVehicle;
            set
            {
                // Also writes the choice to the shared DTO, so later inspection steps see the
                // vehicle picked here, including null when the selection is cleared.
                SetProperty(ref _selectedVehicle, value);
                _vehicleService.VehicleBeingInspected!.Detail = value;
            }
        }
        
        public List<VehicleInspectionDetail>? Vehicles
        {
            get => _vehicles;
            set => SetProperty(ref _vehicles, value);
        }

        public ICommand ScanLicenceDiskCommand { get; }
    }
}
