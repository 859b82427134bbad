/*
 * Drives the inspection step where the user enters an odometer reading and photographs the
 * odometer. All state it collects goes into the shared VehicleService.VehicleBeingInspected: the
 * reading setter writes its value there, and the camera callback stores a temp file of the photo
 * plus the vehicle's current location there. TakePhoto opens the camera page with a callback built
 * by BuildImageReceivedCommand; that callback closes the camera, stores and previews the image,
 * then re-runs CheckCanContinue. Continue repeats those checks and moves on to the vehicle
 * pictures page, passing HasDiscrepancy through. Watercraft risks skip the positive-reading and
 * photo requirements.
 */
using CaltaZo.Mobile.Controls.CameraPreview;
using CaltaZo.Mobile.Features.Client.Claims;
using CaltaZo.Mobile.Features.Controls;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers.FileUploadHelper;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Vehicle;
using CaltaZo.Mobile.Services.Api.Vehicle.Inspection;
using CaltaZo.Mobile.Services.FileOptimizers;
using Prism.Common;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using static CaltaZo.Mobile.Features.Client.Claims.ClaimableTypeLookups;
using PageBehaviour = CaltaZo.Mobile.Features.Global.PageBehaviour;

namespace CaltaZo.Mobile.Features.Client.Vehicle.Inspection
{
    public sealed class AddOdometerReadingViewModel : BaseViewModel, IInitialize
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly INavigationService _navigationService;
        private readonly VehicleService _vehicleService;
        private readonly ImageOptimizer _imageOptimizer;
        private readonly IFileUploadHelper _fileUploadHelper;

        private ImageSource _imagePath;
        private bool _showIcon;
        private decimal _odometerReading;
        private bool _hasDiscrepancy;

        #region Public Properties

        public bool HasDiscrepancy
        {
            get => _hasDiscrepancy;
            set => SetProperty(ref _hasDiscrepancy, value);
        }

        public ICommand ContinueCommand { get; }
        public ICommand TakePhotoCommand { get; set; }
        public ICommand ShowToolTipCommand { get; set; }

        /// <summary>
        /// The validator is found by method name, so renaming OdometerRequiredValidation breaks
        /// validation of this property.
        /// </summary>
        [CustomValidation(typeof(AddOdometerReadingViewModel), "OdometerRequiredValidation")]
        public decimal OdometerReading
        {
            get => _odometerReading;
            set
            {
                // With no vehicle under inspection the new value is dropped entirely, so neither
                // the backing field nor the bound view changes.
                if (_vehicleService.VehicleBeingInspected == null)
                {
                    return;
                }

                // The shared inspection record is written before the change is raised; this relies
                // on the constructor having created OdometerInfo.
                _vehicleService.VehicleBeingInspected.OdometerReading.OdometerReading = value;
                SetProperty(ref _odometerReading, value);
            }
        }

        public ImageSource ImageSource
        {
            get => _imagePath;
            set => SetProperty(ref _imagePath, value);
        }

        public bool ShowIcon
        {
            get => _showIcon;
            set => SetProperty(ref _showIcon, value);
        }

        #endregion Public Properties

        #region Constructors

        public AddOdometerReadingViewModel(IAnalyticsService analyticsService,
                                               INavigationService navigationService,
                                               IPopupNavigation popupNavigation,
                                               VehicleService vehicleService,
                                               ImageOptimizer imageOptimizer,
                                               IFileUploadHelper fileUploadHelper) : base(popupNavigation)
        {
            ContinueCommand = new AsyncCommand(Continue);
            TakePhotoCommand = new AsyncCommand(TakePhoto);
            ShowToolTipCommand = new AsyncCommand(ShowToolTip);
            _navigationService = navigationService;
            _vehicleService = vehicleService;
            _imageOptimizer = imageOptimizer;
            _fileUploadHelper = fileUploadHelper;
            _analyticsService = analyticsService;

            // The constructor reads VehicleBeingInspected without a null check, so that vehicle
            // must be set before this view model is created. Creating an empty OdometerInfo here
            // lets the reading setter and the photo callback assign fields without null checks.
            if(_vehicleService.VehicleBeingInspected.OdometerReading == null)
            {
                _vehicleService.VehicleBeingInspected.OdometerReading = new OdometerInfo();
            }

            // The icon shows until CheckCanContinue finds an image and hides it.
            ShowIcon = true;
        }

        #endregion Constructors

        private async Task ShowToolTip()
        {
            _analyticsService.TrackEvent("vehicle inspection odo tooltip open", new Dictionary<string, object>() {
                { "risk_code", _vehicleService.VehicleBeingInspected.Detail.RiskCode },
                { "risk_key", _vehicleService.VehicleBeingInspected.Detail.RiskKey } });

            await _navigationService.NavigateAsync<ToolTipView>(new NavigationParameters()
            {
                { "PageTitle", "Tooltip" },
                { "Heading", "Odometer Reading" },
                { "Message", "This reading could either be an odometer reading in kilometers, or an hours reading of an engine in the case of a watercraft." },
                { "Icon", Icons.OdometerDial },
                { "IsUnicode", true }
            }, true);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Read on arrival and passed on unchanged to the next page in Continue.
            HasDiscrepancy = parameters.GetValue<bool>("HasDiscrepancy");

            _analyticsService.TrackContentViewEvent("Vehicle Inspection - Add odometer reading", "Vehicle Inspection");
            // Watercraft risks pass the reading and image checks without input, so validation runs
            // at once to refresh the error and icon state.
            if (IsWaterCraftRisk())
            {
                CheckCanContinue();
            }
        }

        private async Task TakePhoto()
        {
            _analyticsService.TrackEvent("vehicle inspection odo photo open", new Dictionary<string, object>() {
                { "risk_code", _vehicleService.VehicleBeingInspected.Detail.RiskCode },
                { "risk_key", _vehicleService.VehicleBeingInspected.Detail.RiskKey } });

            await _navigationService.NavigateAsync<CameraPreviewView>(new NavigationParameters()
            {
                { "ImageReceivedCommand", BuildImageReceivedCommand() },
                { "ButtonName", "CAPTURE" },
                { "ShowOverlay", false }
            });
        }

        public Func<INavigationService, StreamImageSource, Task> BuildImageReceivedCommand()
        {
            // The camera page calls this with its own navigation service and the captured image,
            // which may be null.
            return async (INavigationService service, StreamImageSource image) =>
            {
                try
                {
                    // Going back first closes the camera page whether or not an image came back.
                    await service.GoBackAsync();

                    if (image != null)
                    {
                        _analyticsService.TrackEvent("vehicle inspection upload photo success", new Dictionary<string, object>() {
                            { "risk_code", _vehicleService.VehicleBeingInspected.Detail.RiskCode },
                            { "risk_key", _vehicleService.VehicleBeingInspected.Detail.RiskKey },
                            { "lat", _vehicleService.VehicleBeingInspected.Location.Latitude },
                            { "long", _vehicleService.VehicleBeingInspected.Location.Longitude },
                            { "photo_label", "odometer reading" }});

                        // The raw stream is saved to a temp file and recorded on the inspection,
                        // then the same stream is handed to the optimizer, whose output is only
                        // used for the on-screen preview.
                        Stream stream = await image.Stream(CancellationToken.None);

                        string fileName = await _fileUploadHelper.CreateTempFile(stream, "odometerTempFile", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
                        _vehicleService.VehicleBeingInspected.OdometerReading.OdometerImage = new FileResult(fileName);
                        // Latitude, longitude and timestamp come from the vehicle's location as it
                        // stands when the photo arrives, not from the image itself.
                        _vehicleService.VehicleBeingInspected.OdometerReading.Latitude = _vehicleService.VehicleBeingInspected.Location.Latitude;
                        _vehicleService.VehicleBeingInspected.OdometerReading.Longitude = _vehicleService.VehicleBeingInspected.Location.Longitude;
                        _vehicleService.VehicleBeingInspected.OdometerReading.TimeStamp = _vehicleService.VehicleBeingInspected.Location.Timestamp;

                        stream = await _imageOptimizer.OptimizeAsync(stream);
                        // The optimized stream is held in a local so the factory lambda below
                        // returns that stream when the image source loads it.
                        Stream optimizedStream = stream;

                        ImageSource = ImageSource.FromStream(() => optimizedStream);
                    }
                    // Runs even when no image arrived, so ShowIcon and the error display stay in
                    // step with the current state.
                    CheckCanContinue();
                }
                catch (Exception ex)
                {
                    // Failures are logged and shown to the user; the callback does not rethrow, so
                    // the camera flow ends quietly.
                    Log.Error(ex, "Error taking photo for odometer reading");
                    await service.ShowErrorAsync(ex);
                }
            };
        }

        /// <summary>
        /// Raises Errors and ImageSource changes so the view refreshes, sets ShowIcon from whether
        /// a preview exists, then returns true only when base validation, the reading check and the
        /// image check all pass. For a car with a reading of 12000 but no photo, HasValidImage
        /// fails and the result is false.
        /// </summary>
        public bool CheckCanContinue()
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Errors)));
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(ImageSource)));

            ShowIcon = ImageSource == null;

            return ValidateProperties() && HasValidOdometerReading() && HasValidImage();
        }

        private bool HasValidOdometerReading()
        {
            if (IsWaterCraftRisk()) 
            {
                return true;
            }
            // Zero or negative readings are rejected for every non-watercraft risk.
            return OdometerReading > 0;
        }

        private bool HasValidImage()
        {
            if (IsWaterCraftRisk()) 
            {
                return true;
            }
            // The null-conditional chain makes a missing vehicle or reading count as no image.
            return _vehicleService.VehicleBeingInspected?.OdometerReading?.OdometerImage != null;
        }

        private bool IsWaterCraftRisk()
        {
            // The watercraft decision comes only from the risk code's item block type.
            return GetItemBlockTypeForRisk(_vehicleService.VehicleBeingInspected.Detail.RiskCode)
            .Equals(ItemBlockType.Watercraft);
        }

        private async Task Continue()
        {
            // When the checks fail nothing navigates; the change events raised by CheckCanContinue
            // let the view show why.
            if (CheckCanContinue())
            {
                _analyticsService.TrackEvent("vehicle inspection odo photo continue", new Dictionary<string, object>() {
                    { "risk_code", _vehicleService.VehicleBeingInspected.Detail.RiskCode },
                    { "risk_key", _vehicleService.VehicleBeingInspected.Detail.RiskKey },
                    { "odometer", OdometerReading }
                });

                var navParams = new NavigationParameters
                {
                    { "HasDiscrepancy", HasDiscrepancy }
                };
                await _navigationService.NavigateAsync<AddVehicleViewPicturesView>(navParams);
            }
        }

        /// <summary>
        /// Static so CustomValidation can call it; context.ObjectInstance gives access to the view
        /// model.
        /// </summary>
        public static ValidationResult OdometerRequiredValidation(object value, ValidationContext context)
        {
            // Member names are attached only when the context supplies one, so the error can be
            // tied to OdometerReading.
            var memberNames = context.MemberName is null ? null : new[] { context.MemberName };

            if (value is null)
            {
                return new ValidationResult("An odometer reading is required.", memberNames);
            }

            var vm = (AddOdometerReadingViewModel)context.ObjectInstance;

            // Watercraft risks pass whatever the value.
            if (IsWatercraftRisk(vm._vehicleService.VehicleBeingInspected.Detail.RiskCode))
            {
                return ValidationResult.Success;
            }

            // This reads vm.OdometerReading rather than value, and accepts any non-zero reading. A
            // reading of -5 passes here but fails HasValidOdometerReading, so CheckCanContinue
            // still returns false.
            if (!vm.OdometerReading.Equals(0))
            {
                return ValidationResult.Success;
            }

            return new ValidationResult("An odometer reading is required.", memberNames);
        }
    }
}
