using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Controls.CameraPreview;
using CaltaZo.Mobile.Controls.FileUploadControl;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Extensions;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Helpers.FileUploadHelper;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Location;
using CaltaZo.Mobile.Services.Vehicle.DigitalAssessment;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.Forms;
using Location = CaltaZo.Mobile.Services.Vehicle.DigitalAssessment.Location;

namespace CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment
{
    /// <summary>
    /// One section of a digital vehicle assessment: a photo (or more) for each of its questions.
    /// Continue marks the section ready and returns to the dashboard, whose save queues its
    /// upload.
    /// </summary>
    public class DigitalAssessmentUploadViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IFileUploadHelper _fileUploadHelper;
        private readonly ILocationService _locationService;
        private Dictionary<string, object> _analyticsParams = new Dictionary<string, object>();
        private Section _selectedSection;
        private bool _isAllRequiredDone;
        private bool _noLicenceDisc;

        public DigitalAssessmentUploadViewModel(INavigationService navigationService, IAnalyticsService analyticsService,
            IFileUploadHelper fileUploadHelper,
            ILocationService locationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _fileUploadHelper = fileUploadHelper;
            _locationService = locationService;

            TakePhotoCommand = new AsyncCommand(question => TakePhoto((Question)question));
            RemovePhotoCommand = new Command(_ => UpdateIsAllRequiredDone());
            ExampleCommand = new Command(question => TrackQuestionEvent("vehicle_assessment_example", (Question)question));
            LicenseDiskCommand = new Command(NoLicenceDisc);
            SubmitPhotosCommand = new AsyncCommand(SubmitPhotos);
            CancelCommand = new AsyncCommand(() => _navigationService.GoBackAsync());
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true, false));
        }

        public ICommand TakePhotoCommand { get; }
        public ICommand RemovePhotoCommand { get; }
        public ICommand ExampleCommand { get; }
        public ICommand LicenseDiskCommand { get; }
        public ICommand SubmitPhotosCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand CallCaltazo { get; }

        public Section SelectedSection
        {
            get => _selectedSection;
            set
            {
                SetProperty(ref _selectedSection, value);
                RaisePropertyChanged(nameof(IsLicensesDisk));
            }
        }

        /// <summary>
        /// The licence disc section may be finished without a photo by a user who has no disc yet.
        /// </summary>
        public bool IsLicensesDisk =>
            SelectedSection?.Title?.IndexOf("licen", StringComparison.OrdinalIgnoreCase) >= 0;

        public bool IsAllRequiredDone
        {
            get => _isAllRequiredDone;
            set => SetProperty(ref _isAllRequiredDone, value);
        }

        public void Initialize(INavigationParameters parameters)
        {
            if (parameters.GetNavigationMode() == NavigationMode.Back)
            {
                return;
            }

            SelectedSection = parameters.GetValue<Section>("Section");
            _analyticsParams = parameters.GetValue<Dictionary<string, object>>("analytics") ?? new Dictionary<string, object>();
            UpdateIsAllRequiredDone();
        }

        /// <summary>
        /// Every question needs at least one photo.
        /// </summary>
        private void UpdateIsAllRequiredDone()
        {
            IsAllRequiredDone = SelectedSection != null
                && (_noLicenceDisc || SelectedSection.Questions.All(question => question.Paths.Any()));
        }

        private void NoLicenceDisc()
        {
            _noLicenceDisc = true;
            TrackQuestionEvent("vehicle_assessment_no_licence_disc", null);
            UpdateIsAllRequiredDone();
        }

        private void TrackQuestionEvent(string eventName, Question question)
        {
            var data = new Dictionary<string, object>(_analyticsParams);
            if (question != null)
            {
                data["question"] = question.Title;
            }
            _analyticsService.TrackEvent(eventName, data);
        }

        private async Task TakePhoto(Question question)
        {
            TrackQuestionEvent("vehicle_assessment_take_photo", question);

            await _navigationService.NavigateAsync<CameraPreviewView>(new NavigationParameters
            {
                { "ImageReceivedCommand", BuildImageReceivedCommand(question) },
                { "ButtonName", "CAPTURE" },
                { "ShowOverlay", false }
            });
        }

        private Func<INavigationService, StreamImageSource, Task> BuildImageReceivedCommand(Question question)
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

                    // The upload reads photos from the local application data folder by name.
                    Stream stream = await image.Stream(CancellationToken.None);
                    var fileName = $"assessment_{SelectedSection.SectionId}_{question.QuestionId}_{question.Paths.Count}.jpg";
                    var path = await _fileUploadHelper.CreateTempFile(stream, fileName,
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));

                    question.Paths.Add(path);
                    question.Files.Add(new FileData { FileName = Path.GetFileName(path), FilePath = path });
                    SelectedSection.Status = SectionStatus.InProgress;
                    UpdateIsAllRequiredDone();
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Error taking photo for digital assessment");
                    await service.ShowErrorAsync(ex, "Vehicle assessment");
                }
            };
        }

        private async Task SubmitPhotos()
        {
            if (!IsAllRequiredDone)
            {
                return;
            }

            try
            {
                await ShowLoading("Saving your photos...");

                var position = await _locationService.GetLocation();
                SelectedSection.Location = new Location
                {
                    Latitude = position?.Latitude ?? 0,
                    Longitude = position?.Longitude ?? 0
                };
                SelectedSection.Status = SectionStatus.ReadyForUpload;
                TrackQuestionEvent("vehicle_assessment_section_submit", null);

                await HideLoading();
                await _navigationService.GoBackAsync();
            }
            catch (Exception ex)
            {
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, "Vehicle assessment");
            }
        }
    }
}
