using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls.CameraPreview;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers.FileUploadHelper;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Vehicle;
using CaltaZo.Mobile.Services.Api.Vehicle.Inspection;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Vehicle.Inspection
{
    /// <summary>
    /// Inspection step: one photo of each view of the vehicle its risk requires, then on to the
    /// summary. Each photo is kept on the inspection record with where and when it was taken.
    /// </summary>
    public sealed class AddVehicleViewPicturesViewModel : BaseViewModel, IInitialize
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly INavigationService _navigationService;
        private readonly VehicleService _vehicleService;
        private readonly IFileUploadHelper _fileUploadHelper;
        private bool _hasDiscrepancy;
        private string _errorMessage;

        public AddVehicleViewPicturesViewModel(IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            VehicleService vehicleService,
            IFileUploadHelper fileUploadHelper) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _vehicleService = vehicleService;
            _fileUploadHelper = fileUploadHelper;

            TakePhotoCommand = new AsyncCommand(picture => TakePhoto((VehicleViewPicture)picture));
            ContinueCommand = new AsyncCommand(Continue);
        }

        public ICommand TakePhotoCommand { get; }
        public ICommand ContinueCommand { get; }

        public ObservableCollection<VehicleViewPicture> Pictures { get; } = new ObservableCollection<VehicleViewPicture>();

        public bool HasDiscrepancy
        {
            get => _hasDiscrepancy;
            set => SetProperty(ref _hasDiscrepancy, value);
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            set => SetProperty(ref _errorMessage, value);
        }

        public void Initialize(INavigationParameters parameters)
        {
            HasDiscrepancy = parameters.GetValue<bool>("HasDiscrepancy");
            _analyticsService.TrackContentViewEvent("Vehicle Inspection - Add vehicle pictures", "Vehicle Inspection");

            _vehicleService.VehicleBeingInspected.VehicleViewPictureInformation = new List<VehicleViewPictureInformation>();
            Pictures.Clear();
            foreach (var requiredImage in _vehicleService.VehicleBeingInspected.Detail.RequiredImages ?? new List<RequiredImage>())
            {
                Pictures.Add(new VehicleViewPicture { Label = requiredImage.Label, IconUrl = requiredImage.IconUrl });
            }
        }

        private async Task TakePhoto(VehicleViewPicture picture)
        {
            _analyticsService.TrackEvent("vehicle inspection photo open", new Dictionary<string, object>
            {
                { "risk_code", _vehicleService.VehicleBeingInspected.Detail.RiskCode },
                { "risk_key", _vehicleService.VehicleBeingInspected.Detail.RiskKey },
                { "photo_label", picture.Label }
            });

            await _navigationService.NavigateAsync<CameraPreviewView>(new NavigationParameters
            {
                { "ImageReceivedCommand", BuildImageReceivedCommand(picture) },
                { "ButtonName", "CAPTURE" },
                { "ShowOverlay", false }
            });
        }

        private Func<INavigationService, StreamImageSource, Task> BuildImageReceivedCommand(VehicleViewPicture picture)
        {
            return async (service, image) =>
            {
                try
                {
                    await service.GoBackAsync();
                    if (image == null)
                    {
                        return;
                    }

                    Stream stream = await image.Stream(CancellationToken.None);
                    string fileName = await _fileUploadHelper.CreateTempFile(stream, $"inspection{Pictures.IndexOf(picture)}TempFile",
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));

                    // A retaken photo replaces the earlier one of the same view.
                    var pictures = _vehicleService.VehicleBeingInspected.VehicleViewPictureInformation;
                    pictures.RemoveAll(x => x.Label == picture.Label);
                    var location = _vehicleService.VehicleBeingInspected.Location;
                    pictures.Add(new VehicleViewPictureInformation
                    {
                        Label = picture.Label,
                        TimeStamp = DateTime.Now,
                        Latitude = location?.Latitude ?? 0,
                        Longitude = location?.Longitude ?? 0,
                        InspectionImage = new FileResult(fileName)
                    });

                    picture.Photo = ImageSource.FromFile(fileName);
                    ErrorMessage = null;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Error taking photo for vehicle inspection");
                    await service.ShowErrorAsync(ex, "Vehicle Inspection");
                }
            };
        }

        private async Task Continue()
        {
            if (Pictures.Any(picture => picture.Photo == null))
            {
                ErrorMessage = "Please take a photo of each view of your vehicle.";
                return;
            }

            _analyticsService.TrackEvent("vehicle inspection photos continue", new Dictionary<string, object>
            {
                { "risk_code", _vehicleService.VehicleBeingInspected.Detail.RiskCode },
                { "risk_key", _vehicleService.VehicleBeingInspected.Detail.RiskKey }
            });

            await _navigationService.NavigateAsync<VehicleSummaryView>(new NavigationParameters
            {
                { "HasDiscrepancy", HasDiscrepancy }
            });
        }
    }
}
