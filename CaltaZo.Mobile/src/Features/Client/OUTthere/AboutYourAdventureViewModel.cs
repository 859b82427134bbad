/*
 * Drives a page where the user picks a start date, takes two photos and chooses a relationship
 * before continuing a purchase. Initialize takes an OUTthereInformation from the navigation
 * parameters (except on back navigation) and fills the relationship picker from its lookup.
 * Calendar picks go through SelectedDateValidation, which sets the StartDate text. Both photo
 * commands share TakeImage, which offers sources in an action sheet and handles camera permission.
 * GoToBeneficiary validates, checks the dates with the server, copies the choices into the shared
 * OUTthereInformation and opens either the beneficiary page or the purchase summary, depending on
 * CanAddBeneficiary as set by the relationship setter.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Controls.Calendar;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Permissions;
using CaltaZo.Mobile.Validation;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Prism.Common;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    public class AboutYourAdventureViewModel : BaseViewModel, IInitialize
    {
        #region Commands
        public ICommand SelectedDateValidationCommand { get; }
        public ICommand TakeSecondImageCommand { get; }
        public ICommand GoToBeneficiaryCommand { get; }
        public ICommand TakeFirstImageCommand { get; }
        #endregion

        #region Backing Fields
        /// <summary>
        /// Starts true, so the beneficiary route is taken until a relationship setter turns it off.
        /// </summary>
        private bool _canAddBeneficiary = true;
        /// <summary>
        /// Read once at construction; TakeImage uses it to decide whether picking an existing photo
        /// is offered.
        /// </summary>
        private readonly RuntimeEnvironment _currentRuntimeEnvironment = RuntimeEnvironmentHelper.CurrentRuntimeEnvironment;
        private readonly IPermissionService _permissionService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly OUTtherePolicyService _outTherePolicyService;
        private readonly PolicyService _policyService;
        private readonly IPageDialogService _dialogs;
        private ImageSource _secondPhotoImageSource;
        private ImageSource _firstPhotoImageSource;
        /// <summary>
        /// Object received in Initialize, filled in by GoToBeneficiary and passed as-is to the next
        /// page; GoToBeneficiary does nothing while it is null.
        /// </summary>
        private OUTthereInformation _outThereInformation;
        private List<CalendarDate> _selectedDates;
        private bool _showSecondPhotoImage;
        private bool _showFirstPhotoImage;
        /// <summary>
        /// The captured files are kept apart from the display sources because GoToBeneficiary
        /// copies the files, not the sources, into OUTthereInformation.
        /// </summary>
        private MediaFile _secondImage;
        private MediaFile _firstImage;
        private string _startDate;
        private PickerSource _selectedRelationship;
        private List<PickerSource> _relationships;
        #endregion

        public AboutYourAdventureViewModel(IAnalyticsService analyticsService, IPageDialogService dialogs,
            OUTtherePolicyService outTherePolicyService, PolicyService policyService,
            IPermissionService permissionService, INavigationService navigationService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _permissionService = permissionService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _outTherePolicyService = outTherePolicyService;
            _policyService = policyService;
            _dialogs = dialogs;
            // Placeholder text until SelectedDateValidation replaces it with a date in "dd MMM
            // yyyy HH:mm" form, which GoToBeneficiary later reads back with DateTime.Parse.
            _startDate = "Select a start date";
            // The calendar passes the whole current selection as a List<CalendarDate> command
            // parameter.
            SelectedDateValidationCommand = new Command<List<CalendarDate>>(SelectedDateValidation);
            GoToBeneficiaryCommand = new AsyncCommand(GoToBeneficiary);
            TakeSecondImageCommand = new AsyncCommand(TakeSecondImage);
            TakeFirstImageCommand = new AsyncCommand(TakeFirstImage);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("OUTthere Details View", "OUTthere");

            // On back navigation the relationship list and the received information object are
            // left as they are, so the user's earlier edits survive.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                var relationships = new List<PickerSource>();

                _outThereInformation = parameters.GetValue<OUTthereInformation>("OUTthereInformation");

                foreach(var item in _outThereInformation.RatesLookup.Relationships)
                {
                    // Each lookup entry keeps its key for storage on OUTthereInformation and its
                    // value as the text shown in the picker.
                    relationships.Add(new PickerSource { DisplayValue = item.Value, Key = item.Key });
                }

                // Assigned once after the loop, so bindings see a single change with the complete
                // list.
                Relationships = relationships;
            }
        }

        /// <summary>
        /// Both bounds are recomputed on every read, giving a window from now to 30 days ahead.
        /// </summary>
        public DateTime MinimumDate => DateTime.Now;
        public DateTime MaximumDate => DateTime.Now.AddDays(30);
        public INavigationService NavigationService => _navigationService;

        #region Properties

        public bool ShowFirstPhotoImage
        {
            get => _showFirstPhotoImage;
            set => SetProperty(ref _showFirstPhotoImage, value);
        }

        public bool ShowSecondPhotoImage
        {
            get => _showSecondPhotoImage;
            set => SetProperty(ref _showSecondPhotoImage, value);
        }

        public string StartDate
        {
            get => _startDate;
            set => SetProperty(ref _startDate, value);
        }

        /// <summary>
        /// The photo sources carry Required attributes, so a photo counts as missing until a
        /// capture has set its source.
        /// </summary>
        [Required(ErrorMessage = "Please take a photo")]
        public ImageSource FirstPhotoImageSource
        {
            get => _firstPhotoImageSource;
            set => SetProperty(ref _firstPhotoImageSource, value);
        }

        [Required(ErrorMessage = "Please take a photo")]
        public ImageSource SecondPhotoImageSource
        {
            get => _secondPhotoImageSource;
            set => SetProperty(ref _secondPhotoImageSource, value);
        }

        [Required(ErrorMessage = "Please select a start date")]
        [OverlappingPolicyDates]
        public List<CalendarDate> SelectedDates
        {
            get => _selectedDates;
            set => SetProperty(ref _selectedDates, value);
        }

        public OUTthereInformation OutThereInformation
        {
            get => _outThereInformation;
            set => SetProperty(ref _outThereInformation, value);
        }

        public bool CanAddBeneficiary
        {
            get => _canAddBeneficiary;
            set => SetProperty(ref _canAddBeneficiary, value);
        }

        public List<PickerSource> Relationships
        {
            get => _relationships;
            set => SetProperty(ref _relationships, value);
        }

        [Required(ErrorMessage = "A relationship is required")]
        public PickerSource SelectedRelationship
        {
            get => _selectedRelationship;
            set
            {
                // Stored before the null check so clearing the picker still raises change
                // notification.
                SetProperty(ref _selectedRelationship, value);

                // A cleared selection leaves CanAddBeneficiary at whatever the previous choice
                // made it.
                if (value == null)
                    return;

                _analyticsService.TrackEvent("OUTthere Set Beneficiary Relationship", new Dictionary<string, object>
                {
                    {"Relationship", value.DisplayValue}
                });

                // Case-insensitive substring test on the key: a key such as "Myself" becomes
                // "MYSELF", contains "SELF", and so skips the beneficiary page.
                if (value.Key.ToUpper().Contains("ESTATE") || value.Key.ToUpper().Contains("SELF"))
                {
                    CanAddBeneficiary = false;
                }
                else
                {
                    CanAddBeneficiary = true;
                }
            }
        }
        #endregion

        #region OndemandMethods            
        private async Task GoToBeneficiary()
        {
            if (_outThereInformation == null)
                return;

            try
            {
                // Failing validation returns before the loading indicator or any server call.
                if (!ValidateProperties())
                    return;

                await ShowLoading("Processing...");

                // Sends the number of days and the parsed start; the reply gives a conflict flag
                // plus the start and end the server accepts.
                var validationResult = await _outTherePolicyService.GetOUTThereDateValidation(_outThereInformation.NoOfDays, DateTime.Parse(StartDate));

                if (validationResult.DateConflict)
                {
                    _analyticsService.TrackEvent("OUTthere Server Date Conflict", null);
                    // Thrown into the dedicated catch below, which shows this reason and message
                    // and uses Pop behaviour.
                    throw new OUTthereConflictException("Date conflict", "The selected date range conflicts with an existing policy");
                }

                //Add the selected values
                _outThereInformation.StartDate = DateTime.Parse(StartDate);
                _outThereInformation.FirstImage = _firstImage;
                _outThereInformation.SecondImage = _secondImage;
                // The server's start and end are stored next to the user's chosen start, not in
                // place of it.
                _outThereInformation.ValidStartDate = validationResult.StartDate.DateTime;
                _outThereInformation.ValidEndDate = validationResult.EndDate.DateTime;
                _outThereInformation.Relationship = SelectedRelationship.Key;

                if (CanAddBeneficiary)
                {
                    // A fresh beneficiary object replaces any one left from an earlier pass
                    // through this page.
                    _outThereInformation.Beneficiary = new OUTthereBeneficiary();

                    _analyticsService.TrackEvent("OUTthere Go To Beneficiary Details", null);
                    //Go to the next page
                    await _navigationService.NavigateAsync<BeneficiaryView>(new NavigationParameters
                    {
                        { "OUTthereInformation", _outThereInformation }
                    });
                }
                else
                {
                    // Cleared so a beneficiary entered on an earlier pass is not carried into the
                    // summary after switching to an estate or self relationship.
                    _outThereInformation.Beneficiary = null;

                    _analyticsService.TrackEvent("OUTthere Go To Purchase Summary", null);
                    //Go to the next page
                    await _navigationService.NavigateAsync<PurchaseSummaryView>(new NavigationParameters
                    {
                        { "OUTthereInformation", _outThereInformation }
                    });
                }
                await HideLoading();
            }
            catch (OUTthereConflictException ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Error", ex.Reason, ex.Message, PageBehaviour.Pop);
                return;
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Error");
                return;
            }
            finally
            {
                // The finally block runs on every path, including the early validation return and
                // both catch blocks.
                await HideLoading();
            }
        }

        /// <summary>
        /// A null or empty selection changes nothing.
        /// </summary>
        private void SelectedDateValidation(List<CalendarDate> e)
        {
            if (e != null && e.Count > 0)
            {
                // The earliest picked day is the start: picking the 14th, 12th and 13th gives the
                // 12th.
                var startDate = e.Min(a => a.DateTime);

                // Today uses the current time so the start is not earlier than now; any other day
                // uses its midnight, so the time part reads 00:00.
                StartDate = startDate == DateTime.Today
                    ? DateTime.Now.ToString("dd MMM yyyy HH:mm")
                    : startDate.Date.ToString("dd MMM yyyy HH:mm");

                SelectedDates = e;

                ValidateProperty(nameof(SelectedDates));

                // Sent after every non-empty selection, whatever the validation outcome.
                _analyticsService.TrackEvent("OUTthere Start Date Invalid", null);
            }
        }

        /// <summary>
        /// Returns null when no source is available, the sheet is cancelled or dismissed, or camera
        /// permission ends up denied.
        /// </summary>
        private async Task<MediaFile> TakeImage()
        {
            var Params = new List<string>();

            await CrossMedia.Current.Initialize();

            // The camera option needs both a camera and photo-taking support.
            if (CrossMedia.Current.IsCameraAvailable && CrossMedia.Current.IsTakePhotoSupported)
            {
                Params.Add("Take Photo");
            }

            //The Android emulator doesn't support taking pictures.
            if (_currentRuntimeEnvironment == RuntimeEnvironment.Debug && CrossMedia.Current.IsPickPhotoSupported)
            {
                // Picking an existing photo is offered only in the Debug runtime environment.
                Params.Add("Choose Existing");
            }

            // With no options the action sheet is skipped entirely.
            if (!Params.Any())
            {
                _analyticsService.TrackEvent("OUTthere No Camera Available", null);

                return null;
            }

            // The result is the tapped button's text, matched against the same literals below, so
            // a label change must be made in both places.
            var action = await _dialogs.DisplayActionSheetAsync("Add photo", "Cancel", null, Params.ToArray());

            switch (action)
            {
                case "Take Photo":
                    {
                        // Checks first without prompting; an already granted permission goes
                        // straight to the camera.
                        var result = await _permissionService.CheckPermissionStatus<Permissions.Camera>();

                        if (result == PermissionStatus.Granted)
                        {
                            return await TakePhoto();
                        }

                        // Leaving the switch here falls through to the permission request below,
                        // the only case that reaches it.
                        break;
                    }
                case "Choose Existing":
                    {
                        return await CrossMedia.Current.PickPhotoAsync();
                    }
                case "Cancel":
                    {
                        return null;
                    }
                default:
                    {
                        return null;
                    }
            }

            var requestResult = await _permissionService.RequestPermission<Permissions.Camera>();

            if (requestResult == PermissionStatus.Granted)
            {
                return await TakePhoto();
            }

            // After a denied request the permission failure page is shown and no photo is
            // returned.
            await ShowPermissionsError();

            return null;
        }

        private async Task TakeFirstImage()
        {
            try
            {
                // The field is overwritten even with null, so a cancelled retake drops the earlier
                // file while FirstPhotoImageSource keeps its last value and only the visibility
                // flag turns off.
                _firstImage = await TakeImage();

                if (_firstImage == null)
                {
                    ShowFirstPhotoImage = false;
                    return;
                }

                _analyticsService.TrackEvent("OUTthere Take First Photo", null);

                var image = new Image();
                // The display source is loaded from the captured file's path on disk.
                FirstPhotoImageSource = image.Source = ImageSource.FromFile(_firstImage.Path);
                ShowFirstPhotoImage = true;
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex);
                return;
            }
        }

        private async Task TakeSecondImage()
        {
            try
            {
                // Same flow as TakeFirstImage, applied to the second photo's fields.
                _secondImage = await TakeImage();

                if (_secondImage == null)
                {
                    ShowSecondPhotoImage = false;
                    return;
                }

                _analyticsService.TrackEvent("OUTthere Take Second Photo", null);

                var image = new Image();
                SecondPhotoImageSource = image.Source = ImageSource.FromFile(_secondImage.Path);
                ShowSecondPhotoImage = true;
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex);
                return;
            }
        }

        private async Task ShowPermissionsError()
        {
            // Opens the failure page with a heading, a message and Pop behaviour.
            await _navigationService.NavigateAsync<PermissionFailureView>(new NavigationParameters
            {
                { "Behaviour", PageBehaviour.Pop },
                { "Heading", "We were unable to access your device's camera."},
                { "Message", "To use this feature, please grant the permission from your device settings."}
            });
        }

        private async Task<MediaFile> TakePhoto()
        {
            // Uses the front camera, medium photo size and compression quality 75.
            return await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                DefaultCamera = CameraDevice.Front,
                PhotoSize = PhotoSize.Medium,
                CompressionQuality = 75,
            });
        }

        /// <summary>
        /// Builds two lists from the existing policy products: days in the next 30 that no product
        /// covers, and the days each product already uses.
        /// </summary>
        public OUTthereDates GetValidDates()
        {
            var selectableDates = new List<CalendarDate>();
            var usedDates = new List<CalendarDate>();
            // Day 0 uses the current moment rather than midnight, so a product that ended earlier
            // today no longer covers it.
            var currentDate = DateTime.Now;

            for (var i = 0; i < 30; i++)
            {
                // From day 1 onward each candidate is that day's midnight.
                if (i != 0)
                    currentDate = DateTime.Today.AddDays(i);

                bool isDateValid = false;

                // A day is marked covered when any product's inclusive start-to-end range contains
                // it: with a product from the 10th to the 15th, the 12th is covered and left out
                // of the selectable list.
                foreach (var item in _policyService.PolicyInformation.OutThere.OutThereProducts)
                {
                    if (currentDate >= item.StartDate)
                    {
                        if (currentDate <= item.EndDate)
                        {
                            isDateValid = true;
                        }
                    }
                }

                if (!isDateValid)
                    selectableDates.Add(new CalendarDate(currentDate, DateType.Regular));
            }

            foreach (var item in _policyService.PolicyInformation.OutThere.OutThereProducts)
            {
                // TotalDays can be fractional; the loop below runs while i is less than it, so 2.5
                // days yields offsets 0, 1 and 2, while exactly 3.0 days also yields 0, 1 and 2,
                // leaving out the end day.
                var days = (item.EndDate.Value - item.StartDate.Value).TotalDays;

                for (var i = 0; i < days; i++)
                {
                    // Each used day keeps the product start's time of day and adds whole-day
                    // offsets.
                    usedDates.Add(new CalendarDate(item.StartDate.Value.DateTime.AddDays(i), DateType.Regular));
                }
            }

            return new OUTthereDates { SelectableDates = selectableDates, UsedDates = usedDates };
        }
        #endregion
    }
}
