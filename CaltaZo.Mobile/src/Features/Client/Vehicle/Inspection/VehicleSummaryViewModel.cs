/*
 * Runs the final step of a vehicle inspection: it shows the vehicle that the vehicle service is
 * currently inspecting, uploads that vehicle's photos, submits the inspection and sends the user
 * on to the next screen. Initialize fills the display properties from the service's current
 * vehicle and starts loading a preview photo. Submit uploads, one at a time, each photo not yet
 * uploaded, odometer photo included. It then sends the inspection request, refreshes the
 * inspection details and opens a success screen carrying delegates that lead to the next vehicle,
 * to feedback or to the root page. Cancel asks for confirmation in a custom dialog whose exit
 * button returns to the root page.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Controls;
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Notifications.Events;
using CaltaZo.Mobile.Services.Api.Vehicle;
using CaltaZo.Mobile.Services.Api.Vehicle.Inspection;
using CaltaZo.Mobile.Services.Dialogs;
using CaltaZo.Mobile.Services.FileOptimizers;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Vehicle.Inspection
{
    /// <summary>
    /// Implements Prism's IInitialize, so Initialize receives the navigation parameters when the
    /// page is opened.
    /// </summary>
    public class VehicleSummaryViewModel : BaseViewModel, IInitialize
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly VehicleService _vehicleService;
        private readonly INavigationService _navigationService;
        private readonly IEventAggregator _eventAggregator;
        private readonly ImageOptimizer _imageOptimizer;
        private readonly ICustomDialogService _customDialogService;
        private string _vehicleDescription;
        private string _vehicleRegistration;
        private string _engineReadingDescription;
        private string _engineReadingValue;
        private string _heading;
        private ImageSource _summaryImage;
        /// <summary>
        /// These three navigation steps are stored as delegates so they can travel inside
        /// navigation or dialog parameters to other screens, which call them later; the same
        /// instances are reused on every Submit and Cancel.
        /// </summary>
        private readonly Func<INavigationService, Task> _inspectNextVehicle;
        private readonly Func<INavigationService, Task> _onContinue;
        private readonly Func<INavigationService, Task> _secondaryButtonAction;
        public ICommand SubmitCommand { get; }
        public ICommand CancelCommand { get; }
        /// <summary>
        /// Comes from the "HasDiscrepancy" navigation parameter, is sent with the inspection
        /// request and, when true, adds an extra message to the success screen.
        /// </summary>
        private bool _hasDiscrepancy;

        /// <summary>
        /// Holds the photos that have already uploaded during this view model's life, so a Submit
        /// that failed partway can be retried without sending those photos again.
        /// </summary>
        private List<VehicleViewPictureInformation> _uploadedInspectionImages { get; set; } =
            new List<VehicleViewPictureInformation>();

        public bool HasDiscrepancy
        {
            get => _hasDiscrepancy;
            set => SetProperty(ref _hasDiscrepancy, value);
        }

        public VehicleSummaryViewModel(VehicleService vehicleService, IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation, IEventAggregator eventAggregator, ImageOptimizer imageOptimizer, ICustomDialogService customDialogService) : base(popupNavigation)
        {
            // Submit is asynchronous, so it is wrapped in AsyncCommand; Cancel is synchronous and
            // uses a plain Command.
            SubmitCommand = new AsyncCommand(Submit);
            _vehicleService = vehicleService;
            _navigationService = navigationService;
            _eventAggregator = eventAggregator;
            _analyticsService = analyticsService;
            _imageOptimizer = imageOptimizer;
            _customDialogService = customDialogService;
            CancelCommand = new Command(Cancel);
            _inspectNextVehicle = async (navService) => await InspectNextVehicle(navService);
            _onContinue = async (navService) => await OnCompleted(navigationService);
            _secondaryButtonAction = async (navService) => await SetSecondaryAction(navigationService);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Copied before anything else so the flag is set for the bindings and for Submit.
            HasDiscrepancy = parameters.GetValue<bool>("HasDiscrepancy");
            _analyticsService.TrackContentViewEvent($"Vehicle Inspection - vehicle summary", "Vehicle Inspection");
            VehicleDescription = _vehicleService.VehicleBeingInspected.Detail.RiskDescription;
            // With no scan result, the null-conditional chain yields null and the screen shows
            // "N/A" instead of an empty field.
            VehicleRegistration = _vehicleService.VehicleBeingInspected.ScanResult?.LicenseNumber ?? "N/A";
            EngineReadingDescription = "Odometer Reading (Km)";
            // When no odometer reading exists, the whole expression is null and falls back to
            // "N/A"; Submit uses the same rule for the request.
            EngineReadingValue = _vehicleService.VehicleBeingInspected.OdometerReading?.OdometerReading.ToString() ??
                                 "N/A";
            Heading =
                $"Please check that your details are correct.{Environment.NewLine}It is important that we have complete and honest information, to ensure that you won’t have any problems should you have to claim one day.";
            // The summary image is loaded without being awaited, so the screen opens before it is
            // ready. The load is started on the main thread and is not awaited by anything; its
            // failures are handled inside SetSummaryImageAsync.
            Device.BeginInvokeOnMainThread(async () => await SetSummaryImageAsync());
        }

        public string VehicleDescription
        {
            get => _vehicleDescription;
            set => SetProperty(ref _vehicleDescription, value);
        }

        public string VehicleRegistration
        {
            get => _vehicleRegistration;
            set => SetProperty(ref _vehicleRegistration, value);
        }

        public string EngineReadingDescription
        {
            get => _engineReadingDescription;
            set => SetProperty(ref _engineReadingDescription, value);
        }

        public string EngineReadingValue
        {
            get => _engineReadingValue;
            set => SetProperty(ref _engineReadingValue, value);
        }

        public string Heading
        {
            get => _heading;
            set => SetProperty(ref _heading, value);
        }

        public ImageSource SummaryImage
        {
            get => _summaryImage;
            set => SetProperty(ref _summaryImage, value);
        }


        /// <summary>
        /// Works in two phases, each behind its own loading indicator: photo upload, then
        /// inspection submission. An upload error stops before anything is submitted, and any other
        /// exception goes to the outer catch, which hides the loading indicator and shows a generic
        /// error.
        /// </summary>
        private async Task Submit()
        {
            try
            {
                await ShowLoading("Uploading images...");
                // Starts from a default-constructed Location, so the odometer photo entry always
                // has coordinates to copy, even without an odometer reading.
                Location location = new Location();
                if (_vehicleService.VehicleBeingInspected.OdometerReading != null)
                {
                    location = new Location
                        {
                            Latitude = _vehicleService.VehicleBeingInspected.OdometerReading.Latitude,
                            Longitude = _vehicleService.VehicleBeingInspected.OdometerReading.Longitude
                        };
                }

                // Adds the odometer photo as one extra entry next to the vehicle view photos, then
                // drops any entry already in _uploadedInspectionImages. The query is deferred, so
                // that filter runs as the loop reaches each entry.
                var images = _vehicleService.VehicleBeingInspected.VehicleViewPictureInformation.Union(new List<VehicleViewPictureInformation>
                {
                    new VehicleViewPictureInformation
                    {
                        Label = "OdometerReading",
                        TimeStamp = _vehicleService.VehicleBeingInspected.OdometerReading?.TimeStamp ?? DateTime.MinValue,
                        Latitude = location.Latitude,
                        Longitude = location.Longitude,
                        InspectionImage = _vehicleService.VehicleBeingInspected?.OdometerReading?.OdometerImage
                    }
                }).Where(x => !_uploadedInspectionImages.Contains(x));

                foreach (var inspectionImage in images)
                {
                    // Skips entries without an image, such as the odometer entry when no odometer
                    // photo was taken.
                    if(inspectionImage?.InspectionImage == null)
                        continue;

                    // Only the first word of the label is tracked, so a label such as "Front view"
                    // is sent as "Front".
                    Dictionary<string, object> analyticsParams = new Dictionary<string, object>
                    {
                        { "risk_code", _vehicleService.VehicleBeingInspected.Detail.RiskCode },
                        { "risk_key", _vehicleService.VehicleBeingInspected.Detail.RiskKey },
                        { "lat", inspectionImage.Latitude },
                        { "long", inspectionImage.Longitude },
                        { "photo_label", inspectionImage.Label.Split(' ')[0] }
                    };
                    try
                    {
                        // Uses the part of the risk key before the first slash; for example,
                        // "ABC123/2" gives "ABC123".
                        string claimCode = _vehicleService.VehicleBeingInspected.Detail.RiskKey.Split('/')[0];
                        string description = inspectionImage.Label;
                        // Invariant formatting keeps the timestamp and coordinates independent of
                        // the device culture, so a latitude of -33.9 is sent as "-33.9" rather
                        // than "-33,9".
                        string dateTime = inspectionImage.TimeStamp.ToString(DateTimeFormatInfo.InvariantInfo);
                        string fileName = Path.GetFileName(inspectionImage.InspectionImage.FullPath);
                        string latitude = inspectionImage.Latitude.ToString(NumberFormatInfo.InvariantInfo);
                        string longitude = inspectionImage.Longitude.ToString(NumberFormatInfo.InvariantInfo);


                        // Stays null if opening the image throws
                        // NotImplementedInReferenceAssemblyException; that exception is swallowed
                        // and the upload call below still runs with a null stream.
                        Stream optimizedImageStream = null;
                        try
                        {
                            var imageStream = await inspectionImage.InspectionImage.OpenReadAsync();
                            // Each photo is scaled to fit within 1500 by 1500 before upload.
                            optimizedImageStream =
                                await _imageOptimizer.OptimizeAsync(imageStream, maxWidth: 1500, maxHeight: 1500);
                        }
                        catch (Xamarin.Essentials.NotImplementedInReferenceAssemblyException)
                        {
                        }


                        await _vehicleService.UploadInspectionDocuments(
                            claimCode,
                            description,
                            dateTime,
                            fileName,
                            latitude,
                            longitude,
                            optimizedImageStream
                        );

                        // Recorded only after the upload call has returned, so a photo whose
                        // upload threw is tried again on the next Submit.
                        _uploadedInspectionImages.Add(inspectionImage);

                        _analyticsService.TrackEvent("vehicle inspection upload photo success", analyticsParams);
                    }
                    catch (Exception ex)
                    {
                        // Any failure on one photo stops the whole Submit: the loading indicator
                        // is hidden, an error is shown with PageBehaviour.Pop, and the remaining
                        // photos and the inspection request are left for a later attempt.
                        _analyticsService.TrackEvent("vehicle inspection upload photo failure", analyticsParams);
                        await HideLoading();
                        await _navigationService.ShowErrorAsync(ex, "Upload failure",
                            "Image upload failure",
                            "Unable to upload vehicle inpsection image. Please try again.", PageBehaviour.Pop);
                        return;
                    }
                }

                await HideLoading();

                await ShowLoading("Submitting vehicle inspection...");
                // VehicleYear takes the first four characters of the risk description, so "2018
                // Hatchback" gives "2018"; a description shorter than four characters throws and
                // ends in the outer catch. The colour keeps the text before the first slash,
                // trimmed and upper-cased, so "White / Silver" gives "WHITE".
                var submitVehicleInspectionRequest = new SubmitVehicleInspectionRequest
                {
                    RiskKey = _vehicleService.VehicleBeingInspected.Detail.RiskKey,
                    Scanstring = _vehicleService.VehicleBeingInspected.ScanResult?.ScanString,
                    VehicleYear = _vehicleService.VehicleBeingInspected.Detail.RiskDescription.Substring(0, 4),
                    VehicleMake = _vehicleService.VehicleBeingInspected.ScanResult?.Manufacturer,
                    VehicleModel = _vehicleService.VehicleBeingInspected.ScanResult?.Model,
                    Colour = _vehicleService.VehicleBeingInspected.ScanResult?.Colour.Split('/')[0].Trim().ToUpper(),
                    RegistrationNumber = _vehicleService.VehicleBeingInspected.ScanResult?.LicenseNumber,
                    OdometerReading =
                        _vehicleService.VehicleBeingInspected.OdometerReading?.OdometerReading.ToString() ?? "N/A",
                    EngineNumber = _vehicleService.VehicleBeingInspected.ScanResult?.EngineNumber,
                    ChassisNumber = _vehicleService.VehicleBeingInspected.ScanResult?.VinNumber,
                    HasDiscrepency = HasDiscrepancy
                };

                var success = await _vehicleService.SubmitVehicleInspection(submitVehicleInspectionRequest);

                // Details are refreshed before success is checked, so the branch that offers
                // another inspection below sees the state after this submission.
                await _vehicleService.RefreshInspectionDetails();

                await HideLoading();

                // A false result only shows an error with PageBehaviour.Pop; unlike an exception,
                // it skips the submit analytics event and the success screen.
                if (!success)
                {
                    await _navigationService.ShowErrorAsync("Inspection fail","Vehicle inspection failure", 
                        "Unable to submit your vehicle inspection, please try again.", PageBehaviour.Pop);
                    return;
                }

                // Coordinates here come from the vehicle's Location, not from the odometer reading
                // that was used for the photo uploads.
                _analyticsService.TrackEvent("vehicle inspection details submit", new Dictionary<string, object>
                {
                    { "risk_code", _vehicleService.VehicleBeingInspected.Detail.RiskCode },
                    { "risk_key", _vehicleService.VehicleBeingInspected.Detail.RiskKey },
                    { "lat", _vehicleService.VehicleBeingInspected.Location?.Latitude },
                    { "long", _vehicleService.VehicleBeingInspected.Location?.Longitude },
                    { "success", success },
                    { "registration_number", _vehicleService.VehicleBeingInspected.ScanResult?.LicenseNumber },
                    { "odometer_reading", _vehicleService.VehicleBeingInspected.OdometerReading?.OdometerReading }
                });

                // The success screen is configured entirely through these parameters, including
                // the delegates it calls when its buttons are pressed.
                var navigationParameters = new NavigationParameters
                {
                    { "Heading", "Vehicle inspection completed" },
                    {
                        "Message",
                        "Thank you for completing your inspection, we'll send you an SMS as confirmation."
                    },
                    { "HasNavigationBar", false }
                };

                // When the refreshed details still list any inspection, the main button offers the
                // next vehicle and a secondary DONE button leads to feedback; otherwise only one
                // DONE button is shown, and it leads to feedback.
                if (_vehicleService.InspectionDetails?.Inspection != null && _vehicleService.InspectionDetails.Inspection.Count > 0)
                {
                    navigationParameters.Add("HasSecondaryButton", true);
                    navigationParameters.Add("SecondaryButtonText", "DONE");
                    navigationParameters.Add("OnSecondaryButtonCommand", _onContinue);
                    navigationParameters.Add("ContinueButtonText", "INSPECT NEXT VEHICLE");
                    navigationParameters.Add("OnContinue", _inspectNextVehicle);
                }
                else
                {
                    navigationParameters.Add("ContinueButtonText", "DONE");
                    navigationParameters.Add("OnContinue", _onContinue);
                }

                if (HasDiscrepancy)
                    navigationParameters.Add("SecondaryMessage",
                        "An advisor will call you to capture the correct make of your vehicle.");

                await _navigationService.NavigateAsync<SuccessView>(navigationParameters);
            }
            catch (Exception ex)
            {
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, "Vehicle Inspection Error",
                    "Vehicle inspection error",
                    "Unable to submit your vehicle inspection. Please try again", PageBehaviour.Pop);
            }
        }

        /// <summary>
        /// Only records analytics and opens the confirmation dialog; nothing is cancelled unless
        /// the user picks the exit button, which runs _secondaryButtonAction.
        /// </summary>
        public void Cancel()
        {
            _analyticsService.TrackEvent("vehicle inspection details cancel", new Dictionary<string, object>
            {
                { "vehicle_type", _vehicleService.VehicleBeingInspected.Detail.RiskType },
                { "risk_code", _vehicleService.VehicleBeingInspected.Detail.RiskCode },
                { "risk_key", _vehicleService.VehicleBeingInspected.Detail.RiskKey }
            });

            // The same dictionary instance serves as the analytics payload for both dialog
            // buttons.
            var serviceParameters = new Dictionary<string, object>
            {
                { "vehicle_type", _vehicleService.VehicleBeingInspected.Detail.RiskType },
                { "risk_code", _vehicleService.VehicleBeingInspected.Detail.RiskCode },
                { "risk_key", _vehicleService.VehicleBeingInspected.Detail.RiskKey }
            };
            var dialogParameters = new Prism.Services.Dialogs.DialogParameters();
            dialogParameters.Add("Title", "Cancel inspection.");
            dialogParameters.Add("Message", "Are you sure you want to cancel and exit this vehicle inspection?");
            dialogParameters.Add("PrimaryButtonText", "NO, CONTINUE INSPECTION");
            dialogParameters.Add("_primaryButtonAnalyticsEvent", "continue_inspection_from_cancel");
            dialogParameters.Add("_primaryButtonAnalyticsDictionary", serviceParameters);
            dialogParameters.Add("SecondaryButtonText", "YES, CANCEL AND EXIT");
            // The dialog receives the delegate itself and decides when to call it; the primary
            // button gets only an analytics event, with no action.
            dialogParameters.Add("_secondaryButtonAction", _secondaryButtonAction);
            dialogParameters.Add("_secondaryButtonAnalyticsEvent", "vehicle_inspection_cancelled");
            dialogParameters.Add("_secondaryButtonAnalyticsDictionary", serviceParameters);
            dialogParameters.Add("Image", "icon_error");
            dialogParameters.Add("MessageHorizontalTextAlignment", TextAlignment.Center);
            _customDialogService.ShowDialog("CustomDialog", dialogParameters);
        }

        /// <summary>
        /// Discards the inspection flow by returning to the root page of the navigation stack.
        /// </summary>
        private async Task SetSecondaryAction(INavigationService navigationService)
        {
            await navigationService.GoBackToRootAsync();
        }


        /// <summary>
        /// Starts the next inspection at the licence disc scan screen.
        /// </summary>
        private async Task InspectNextVehicle(INavigationService navigationService)
        {
            _analyticsService.TrackEvent("Inspect next vehicle");
            await navigationService.NavigateAsync<ScanLicenceDiskView>();
        }

        /// <summary>
        /// Chooses which captured photo to preview and shows it scaled down. If no matching photo
        /// exists, First throws; the catch logs the error and shows an error with
        /// PageBehaviour.Pop.
        /// </summary>
        private async Task SetSummaryImageAsync()
        {
            try
            {
                var itemBlockType =
                    ClaimableTypeLookups.GetItemBlockTypeForRisk(
                        _vehicleService.VehicleBeingInspected.Detail.RiskCode);
                // Motorcycle risks show the photo whose label contains "Left"; all other risk
                // types show the one whose label contains "Front".
                var label = itemBlockType == ItemBlockType.Motorcycle ? "Left" : "Front";
                var imageStream = await _vehicleService.VehicleBeingInspected.VehicleViewPictureInformation.First(x => x.Label.Contains(label)).InspectionImage.OpenReadAsync();
                var optimizedStream = await _imageOptimizer.OptimizeAsync(imageStream, maxWidth: 1500, maxHeight: 1500);
                // The factory lambda returns the same optimized stream each time it is called.
                SummaryImage = ImageSource.FromStream(() => optimizedStream);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Error taking photo for odometer reading.");
                await _navigationService.ShowErrorAsync(ex, "Error", null, null, PageBehaviour.Pop);
            }
        }

        /// <summary>
        /// Opens the feedback screen for the vehicle inspection feature, handing it a continuation
        /// to run once feedback is finished.
        /// </summary>
        private async Task OnCompleted(INavigationService navigationService)
        {
            await navigationService.NavigateAsync<FeedbackView>(new NavigationParameters
            {
                {"FeatureType", FeedbackFeatureType.VehicleInspection},
                {
                    "OnContinue", new Func<INavigationService, Task<INavigationResult>>(async navService =>
                    {
                        // Published before returning to the root page, so that notification
                        // subscribers can update after the inspection is submitted.
                        _eventAggregator.GetEvent<UpdateUserNotificationsEvent>().Publish();
                        return await navService.GoBackToRootAsync();
                    })
                }
            });
        }
    }
}
