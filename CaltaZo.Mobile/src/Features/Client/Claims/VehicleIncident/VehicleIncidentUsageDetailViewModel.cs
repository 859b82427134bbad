/*
 * Drives the claim step that records whether the vehicle was parked or driven, who drove it, who
 * regularly drives it, the start and end points, and whether daily use is private. Initialize
 * takes the claim request passed as "VIModel" and fills the driver pickers, destinations and
 * relationship, ID and licence lists from the lookup results cached on VehicleIncidentService.
 * Picking "Someone else" as the accident driver adds a mirror entry to the regular driver list,
 * and edits to the CurrentDriver form keep that entry up to date through its PropertyChanged
 * event. Continue validates the page, writes driver and usage data into the first metadata entry
 * of the request's first risk, sends an analytics event, and passes the same request object on to
 * the other parties view.
 */
using DateTime = System.DateTime;
using System.Windows.Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using CaltaZo.Mobile.Converters;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;
using CaltaZo.Mobile.Services.Contacts;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    public class VehicleIncidentUsageDetailViewModel : BaseViewModel, IInitialize
    {
        /// <summary>
        /// Form for a manually entered accident driver, used when "Someone else" is picked as the
        /// driver at the time of the accident.
        /// </summary>
        private BindableVehicleIncidentDriver _currentDriver = new BindableVehicleIncidentDriver();
        /// <summary>
        /// Form for a manually entered regular driver. OnRegularDriverChanged may replace it with a
        /// fresh form or point it at CurrentDriver itself.
        /// </summary>
        private BindableVehicleIncidentDriver _regularDriver = new BindableVehicleIncidentDriver();
        private string _buttonErrorText;
        private bool _wasParked;
        private bool _wasDriven;
        private bool _isOtherCurrentDriver;
        private bool _shouldShowVehicleUsage;
        /// <summary>
        /// Set to 5 by OnWasDriven and to 3 by OnWasParked.
        /// </summary>
        private int _vehicleUsageNumber;
        /// <summary>
        /// Kept as a string. Only the exact value "true" gives DailyUsageCode "PRIVATE" and the
        /// analytics usage "Yes - Private". Any other value, null included, gives an empty code and
        /// "No - Business".
        /// </summary>
        private string _isPrivateVehicle;
        private bool _shouldShowMostFrequentDriver;
        /// <summary>
        /// Set to 4 by OnWasDriven and to 2 by OnWasParked.
        /// </summary>
        private int _mostFrequentDriverNumber;
        private VehicleAccidentClaimFlowPolicyPerson _selectedCurrentDriverDetails;
        private ObservableRangeCollection<VehicleAccidentClaimFlowPolicyPerson> _accidentDriverDetails;
        private ObservableRangeCollection<VehicleAccidentClaimFlowPolicyPerson> _regularDriverDetails;
        /// <summary>
        /// Mirror of the typed accident driver, shown in RegularDriverDetails while the accident
        /// driver is "Someone else". It is found, replaced and removed by reference, so the same
        /// instance must be kept while it is in the list.
        /// </summary>
        private VehicleAccidentClaimFlowPolicyPerson _accidentSomeOneElseDriver;
        private ObservableRangeCollection<VehicleAccidentClaimFlowCode> _destinations;
        private VehicleAccidentClaimFlowPolicyPerson _selectedRegularDriver;
        private VehicleAccidentClaimFlowCode _selectedStartPoint;
        private VehicleAccidentClaimFlowCode _selectedDestination;
        private bool _isOtherRegularDriver;
        private bool _isAccidentDriverSomeoneElse;
        /// <summary>
        /// Replaced in Initialize by the request taken from the navigation parameters. OnContinue
        /// fills in that same instance and passes it to the next page.
        /// </summary>
        private VehicleAccidentClaimSubmitRequest _viModel = new VehicleAccidentClaimSubmitRequest();
        /// <summary>
        /// Accident driver detail that SetDriverModels rebuilds only when the vehicle was driven.
        /// When it was parked, the stale value stays but is not sent.
        /// </summary>
        private VehicleAccidentDriverDetail _driverDetail = new VehicleAccidentDriverDetail();
        /// <summary>
        /// Regular driver detail that SetDriverModels rebuilds on every continue. When the vehicle
        /// was parked, it also serves as the accident driver detail.
        /// </summary>
        private VehicleAccidentDriverDetail _regularDriverDetail = new VehicleAccidentDriverDetail();
        private bool _hasPermissions;
        private ICommand _callOutCommand;
        private readonly IContactsService _contactListService;
        private readonly INavigationService _navigationService;
        private readonly VehicleIncidentService _vehicleIncidentService;

        private readonly IAnalyticsService _analyticsService;

        public BindableVehicleIncidentDriver CurrentDriver
        {
            get { return _currentDriver; }
            set { SetProperty(ref _currentDriver, value); }
        }

        public BindableVehicleIncidentDriver RegularDriver
        {
            get { return _regularDriver; }
            set { SetProperty(ref _regularDriver, value); }
        }

        public string ButtonErrorText
        {
            get { return _buttonErrorText; }
            set { SetProperty(ref _buttonErrorText, value); }
        }

        public bool WasParked
        {
            get { return _wasParked; }
            set { SetProperty(ref _wasParked, value); }
        }

        public bool WasDriven
        {
            get { return _wasDriven; }
            set { SetProperty(ref _wasDriven, value); }
        }

        public bool IsOtherCurrentDriver
        {
            get { return _isOtherCurrentDriver; }
            set { SetProperty(ref _isOtherCurrentDriver, value); }
        }

        public bool ShouldShowVehicleUsage
        {
            get { return _shouldShowVehicleUsage; }
            set { SetProperty(ref _shouldShowVehicleUsage, value); }
        }

        public int VehicleUsageNumber
        {
            get { return _vehicleUsageNumber; }
            set { SetProperty(ref _vehicleUsageNumber, value); }
        }

        [Required(ErrorMessage = "Please select the daily usage purpose.")]
        public string IsPrivateVehicle
        {
            get { return _isPrivateVehicle; }
            set { SetProperty(ref _isPrivateVehicle, value); }
        }

        public bool ShouldShowMostFrequentDriver
        {
            get { return _shouldShowMostFrequentDriver; }
            set { SetProperty(ref _shouldShowMostFrequentDriver, value); }
        }

        public int MostFrequentDriverNumber
        {
            get { return _mostFrequentDriverNumber; }
            set { SetProperty(ref _mostFrequentDriverNumber, value); }
        }

        /// <summary>
        /// Required only while WasDriven is true. The setter runs OnSelectedCurrentDriverChanged on
        /// every assignment, including the null that OnWasParked assigns, so the mirror entry is
        /// added or removed as needed.
        /// </summary>
        [RequiredIf(nameof(WasDriven), true, "A driver is required")]
        public VehicleAccidentClaimFlowPolicyPerson SelectedCurrentDriverDetails
        {
            get => _selectedCurrentDriverDetails;
            set
            {
                SetProperty(ref _selectedCurrentDriverDetails, value);
                OnSelectedCurrentDriverChanged();
            }
        }

        public ObservableRangeCollection<VehicleAccidentClaimFlowPolicyPerson> AccidentDriverDetails
        {
            get => _accidentDriverDetails;
            set => SetProperty(ref _accidentDriverDetails, value);
        }

        public ObservableRangeCollection<VehicleAccidentClaimFlowPolicyPerson> RegularDriverDetails
        {
            get => _regularDriverDetails;
            set => SetProperty(ref _regularDriverDetails, value);
        }

        public ObservableRangeCollection<VehicleAccidentClaimFlowCode> Destinations
        {
            get => _destinations;
            set => SetProperty(ref _destinations, value);
        }

        [Required(ErrorMessage = "A regular driver is required")]
        public VehicleAccidentClaimFlowPolicyPerson SelectedRegularDriver
        {
            get => _selectedRegularDriver;
            set
            {
                // After the value is stored, OnRegularDriverChanged picks which form backs the
                // regular driver. The stale "required" error is then cleared.
                SetProperty(ref _selectedRegularDriver, value);
                OnRegularDriverChanged();
                ClearPropertyError(nameof(SelectedRegularDriver));
            }
        }

        [RequiredIf(nameof(WasDriven), true, "A start point is required")]
        public VehicleAccidentClaimFlowCode SelectedStartPoint
        {
            get { return _selectedStartPoint; }
            set { SetProperty(ref _selectedStartPoint, value); }
        }

        [RequiredIf(nameof(WasDriven), true, "A end point is required")]
        public VehicleAccidentClaimFlowCode SelectedDestination
        {
            get { return _selectedDestination; }
            set { SetProperty(ref _selectedDestination, value); }
        }

        public bool IsOtherRegularDriver
        {
            get { return _isOtherRegularDriver; }
            set { SetProperty(ref _isOtherRegularDriver, value); }
        }

        public bool IsAccidentDriverSomeoneElse
        {
            get => _isAccidentDriverSomeoneElse;
            set => SetProperty(ref _isAccidentDriverSomeoneElse, value);
        }

        public ICommand WasParkedCommand { get; }
        public ICommand WasDrivenCommand { get; }
        public ICommand CallOutCommand
        {
            get => _callOutCommand;
            set => SetProperty(ref _callOutCommand, value);
        }
        public ICommand AddDriverFromPhonebookCommand { get; }
        public ICommand AddRegularDriverFromPhonebookCommand { get; }
        public ICommand ContinueCommand { get; }
        /// <summary>
        /// The only command with a public setter, so the view or a caller can swap in different
        /// back behaviour.
        /// </summary>
        public ICommand BackCommand { get; set; }

        public VehicleIncidentUsageDetailViewModel(IPopupNavigation popupNavigation,
            IContactsService contactListService,
            INavigationService navigationService,
            VehicleIncidentService vehicleIncidentService,
            IAnalyticsService analyticsService)
            : base(popupNavigation)
        {
            _vehicleIncidentService = vehicleIncidentService;
            _analyticsService = analyticsService;
            _contactListService = contactListService;
            _navigationService = navigationService;

            // The parked and driven toggles are synchronous commands. Phonebook, continue and back
            // are async because they await services or navigation.
            WasParkedCommand = new Command(OnWasParked);
            WasDrivenCommand = new Command(OnWasDriven);
            AddDriverFromPhonebookCommand = new AsyncCommand(OnDriverAddFromPhonebook);
            AddRegularDriverFromPhonebookCommand = new AsyncCommand(OnRegularDriverFromPhonebook);
            ContinueCommand = new AsyncCommand(OnContinue);
            BackCommand = new AsyncCommand(GoBack);
        }

        /// <summary>
        /// Builds every picker source from the cached lookup. If there is no lookup, it returns at
        /// once and leaves the collections null.
        /// </summary>
        private void GetLookup()
        {
            VehicleAccidentLookUpResponse lookup =
                _vehicleIncidentService.LookupResults;
            if (lookup == null)
                return;
            TextToTitleCaseConverter textConverter = new TextToTitleCaseConverter();
            // Title-cases each policy person's full name into DisplayName. The same objects go
            // into both driver lists, so they show the same text in each.
            foreach (VehicleAccidentClaimFlowPolicyPerson item in lookup.PolicyPerson)
            {
                item.DisplayName =
                    textConverter.Convert(item.PersonName + " " + item.Surname, typeof(string), null,
                            CultureInfo.CurrentCulture)
                        .ToString();

                // Only the first person flagged LoggedInPerson gets the "Myself - " prefix. Any
                // later flagged person keeps the plain name.
                if (item != lookup.PolicyPerson.FirstOrDefault(x => x.LoggedInPerson))
                    continue;
                item.DisplayName = "Myself - " + item.DisplayName;
            }

            // Each list gets a copy of the policy persons plus a trailing placeholder.
            // IsSomeoneElse recognises the placeholder by its exact DisplayName "Someone else".
            RegularDriverDetails = new ObservableRangeCollection<VehicleAccidentClaimFlowPolicyPerson>(lookup
                .PolicyPerson)
            {
                new VehicleAccidentClaimFlowPolicyPerson { DisplayName = "Someone else" }
            };
            AccidentDriverDetails = new ObservableRangeCollection<VehicleAccidentClaimFlowPolicyPerson>(lookup
                .PolicyPerson)
            {
                new VehicleAccidentClaimFlowPolicyPerson { DisplayName = "Someone else" }
            };
            // Destinations are ordered by Group so that related codes sit together in the picker.
            Destinations =
                new ObservableRangeCollection<VehicleAccidentClaimFlowCode>(lookup.DestinationList.OrderBy(x =>
                    x.Group));
            // Both forms share one list: the non-"Other" relationships in reverse order, with a
            // single "Other" entry added at the end. Picking that entry makes
            // VehAccDriverDetailFromBindableModel send the code from OtherRelationship instead.
            CurrentDriver.Relationships = RegularDriver.Relationships =
                lookup.PersonRelationship.Where(x => !string.Equals(x.Group, "Other",
                    StringComparison.CurrentCultureIgnoreCase)).Reverse().Append(new VehicleAccidentClaimFlowCode
                {
                    Name = "Other"
                }).ToList();
            // The relationships whose Group is "Other" (compared case-insensitively), reversed,
            // which is the secondary choice offered after "Other" is picked.
            CurrentDriver.OtherRelationships = RegularDriver.OtherRelationships = lookup.PersonRelationship
                .Where(x => string.Equals(x.Group, "Other", StringComparison.CurrentCultureIgnoreCase)).Reverse().ToList();

            CurrentDriver.IdTypes = RegularDriver.IdTypes = lookup.IdTypes.ToList();
            CurrentDriver.LicenceTypes = RegularDriver.LicenceTypes = lookup.LicenceTypes.ToList();
        }

        private async Task GoBack()
        {
            await _navigationService.GoBackAsync();
        }

        /// <summary>
        /// Does nothing if driven is already selected, so tapping the toggle again leaves the page
        /// unchanged.
        /// </summary>
        private void OnWasDriven()
        {
            if (WasDriven)
                return;
            WasDriven = true;
            WasParked = false;
            ShouldShowMostFrequentDriver = true;
            MostFrequentDriverNumber = 4;
            ShouldShowVehicleUsage = true;
            VehicleUsageNumber = 5;
            // Clears the "Please select an option" error that Validate sets when neither toggle
            // was picked.
            ClearPropertyError(nameof(ButtonErrorText));
        }

        /// <summary>
        /// Clears every driven-only selection before switching. Setting
        /// SelectedCurrentDriverDetails to null runs OnSelectedCurrentDriverChanged, which takes
        /// the mirror entry out of the regular driver list.
        /// </summary>
        private void OnWasParked()
        {
            if (WasParked)
                return;
            SelectedCurrentDriverDetails = null;
            SelectedStartPoint = null;
            SelectedDestination = null;
            WasParked = true;
            WasDriven = false;
            ShouldShowMostFrequentDriver = true;
            MostFrequentDriverNumber = 2;
            ShouldShowVehicleUsage = true;
            VehicleUsageNumber = 3;
            ClearPropertyError(nameof(ButtonErrorText));
        }

        /// <summary>
        /// Copies a picked contact's names, email and number into the accident driver form. A
        /// cancelled pick or missing permission leaves the form as it was.
        /// </summary>
        private async Task OnDriverAddFromPhonebook()
        {
            PhoneContact contact = await GetContactFromPhoneBook();
            if (contact == null)
                return;
            CurrentDriver.FirstName = contact.FirstName;
            CurrentDriver.LastName = contact.Surname;
            CurrentDriver.Email = contact.EmailAddress;
            CurrentDriver.ContactNumber = contact.ContactNumber;
        }

        /// <summary>
        /// Same as OnDriverAddFromPhonebook, but fills the regular driver form.
        /// </summary>
        private async Task OnRegularDriverFromPhonebook()
        {
            PhoneContact contact = await GetContactFromPhoneBook();
            if (contact == null)
                return;
            RegularDriver.FirstName = contact.FirstName;
            RegularDriver.LastName = contact.Surname;
            RegularDriver.Email = contact.EmailAddress;
            RegularDriver.ContactNumber = contact.ContactNumber;
        }

        /// <summary>
        /// Checks for permission and asks for it if needed, then opens the contact picker. The
        /// result is null when permission is refused, when nothing is picked, or when picking
        /// throws, in which case the error is shown first.
        /// </summary>
        private async Task<PhoneContact> GetContactFromPhoneBook()
        {
            if (_contactListService.RequiresPermissionsToPickContact)
            {
                _hasPermissions = await _contactListService.HasPermissionsAsync();
                if (!_hasPermissions)
                    _hasPermissions = await _contactListService.RequestPermissionsAsync();
            }
            else
                _hasPermissions = true;

            if (_hasPermissions)
            {
                try
                {
                    PhoneContact contact = await _contactListService.PickContactAsync();

                    if (contact != null)
                        return contact;
                }
                catch (Exception ex)
                {
                    await _navigationService.ShowErrorAsync(ex, "Getting Contact");
                }
            }

            return null;
        }

        private void OnSelectedCurrentDriverChanged()
        {
            // The mirror is only needed when the placeholder is chosen. For any other choice,
            // including null, the code falls through to the cleanup below.
            IsOtherCurrentDriver = IsSomeoneElse(SelectedCurrentDriverDetails);
            if (IsOtherCurrentDriver)
            {
                try
                {
                    // The mirror starts as "first last" from the form. After the first property
                    // change on CurrentDriver, UpdateRegularDriverDetails rewrites it as "Someone
                    // else - first last".
                    _accidentSomeOneElseDriver = new VehicleAccidentClaimFlowPolicyPerson
                    {
                        CustomerDetailKey = null,
                        DisplayName = _currentDriver.FirstName + " " + _currentDriver.LastName,
                        LoggedInPerson = false,
                        PersonName = _currentDriver.FirstName,
                        Surname = _currentDriver.LastName
                    };
                    IsAccidentDriverSomeoneElse = true;
                    RegularDriverDetails.Add(_accidentSomeOneElseDriver);
                    // From now on, every property change on CurrentDriver refreshes the mirror
                    // entry's names.
                    _currentDriver.PropertyChanged += CurrentDriverOnPropertyChanged;
                    return;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, $"Accident Driver - Someone Else");
                }
            }

            // Unsubscribes first, so a real policy person picked as accident driver no longer
            // drives updates to the mirror.
            _currentDriver.PropertyChanged -= CurrentDriverOnPropertyChanged;
            if (_accidentSomeOneElseDriver == null || RegularDriverDetails == null)
                return;
            if (IsAccidentDriverSomeoneElse)
            {
                IsAccidentDriverSomeoneElse = false;
                // If the regular driver was the mirror, it is swapped for an empty person so the
                // picker no longer points at an entry about to be removed.
                if (SelectedRegularDriver == _accidentSomeOneElseDriver)
                    SelectedRegularDriver = new VehicleAccidentClaimFlowPolicyPerson();
            }

            RegularDriverDetails.Remove(_accidentSomeOneElseDriver);
        }

        private void CurrentDriverOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateRegularDriverDetails((BindableVehicleIncidentDriver)sender);
        }

        /// <summary>
        /// Copies the latest names into the mirror. It then assigns the same item back at its index
        /// so the collection raises a replace notification and pickers show the new text.
        /// </summary>
        public void UpdateRegularDriverDetails(BindableVehicleIncidentDriver driver)
        {
            _accidentSomeOneElseDriver.DisplayName = "Someone else - " + driver.FirstName + " " + driver.LastName;
            _accidentSomeOneElseDriver.PersonName = driver.FirstName;
            _accidentSomeOneElseDriver.Surname = driver.LastName;
            // Saves the selection before the replace so it can be assigned again afterwards.
            VehicleAccidentClaimFlowPolicyPerson selectedRegularDriver = SelectedRegularDriver;
            RegularDriverDetails[RegularDriverDetails.IndexOf(_accidentSomeOneElseDriver)] =
                _accidentSomeOneElseDriver;
            if (selectedRegularDriver == null)
                return;
            BindableVehicleIncidentDriver regularDriver = RegularDriver;
            // Assigning the selection again reruns OnRegularDriverChanged. For the placeholder,
            // that would create a blank RegularDriver, so the form saved above is put back to keep
            // what was typed.
            SelectedRegularDriver = selectedRegularDriver;
            if (selectedRegularDriver.DisplayName == "Someone else")
                RegularDriver = regularDriver;
        }

        /// <summary>
        /// Null selections are ignored. This covers pickers that clear their selection while their
        /// source list changes.
        /// </summary>
        private void OnRegularDriverChanged()
        {
            if (SelectedRegularDriver == null)
                return;
            IsOtherRegularDriver = IsSomeoneElse(SelectedRegularDriver);
            // The placeholder gets a fresh form that shares CurrentDriver's relationship, ID and
            // licence lists.
            if (IsOtherRegularDriver)
                RegularDriver = new BindableVehicleIncidentDriver
                {
                    Relationships = CurrentDriver.Relationships,
                    IdTypes = CurrentDriver.IdTypes,
                    LicenceTypes = CurrentDriver.LicenceTypes
                };

            // Picking the mirror while the accident driver is someone else makes the regular
            // driver the same form as the accident driver. SetDriverModels then builds both
            // details from one set of typed data.
            if (SelectedRegularDriver != _accidentSomeOneElseDriver)
                return;
            if (!IsAccidentDriverSomeoneElse)
                return;
            IsOtherRegularDriver = true;
            RegularDriver = CurrentDriver;
        }

        /// <summary>
        /// Exact match on the placeholder text. The mirror never matches, because it always has
        /// names added to its text.
        /// </summary>
        private static bool IsSomeoneElse(VehicleAccidentClaimFlowPolicyPerson person)
        {
            return person?.DisplayName == "Someone else";
        }

        private async Task OnContinue()
        {
            // Nothing is saved or sent unless every page and form rule passes.
            if (Validate())
            {
                SetDriverModels();
                // Falls back to a new risk when the request has none, so the metadata and
                // analytics code below always has a risk to use.
                VehicleAccidentRisk accidentRisk =
                    _viModel.Risks.FirstOrDefault() ?? new VehicleAccidentRisk();
                VehicleAccidentMetaData metadata = GetMetadata(accidentRisk);
                // When the vehicle was parked, no accident driver is captured, so the regular
                // driver detail is sent in its place.
                metadata.AccidentDriverDetails = WasDriven
                    ? new List<VehicleAccidentDriverDetail> { _driverDetail }
                    : new List<VehicleAccidentDriverDetail> { _regularDriverDetail };
                metadata.RegularDriverDetails = new List<VehicleAccidentDriverDetail> { _regularDriverDetail };
                metadata.VehicleParked = WasParked;
                // Start and end codes are sent only for a driven vehicle and are null when it was
                // parked.
                metadata.VehicleEndPointCode = WasDriven
                    ? SelectedDestination?.SummitCode
                    : null;
                metadata.VehicleStartingPointCode = WasDriven
                    ? SelectedStartPoint?.SummitCode
                    : null;
                metadata.DailyUsageCode = IsPrivateVehicle == "true"
                    ? "PRIVATE"
                    : string.Empty;

                _analyticsService.TrackEvent("vehicle_accident_usage", new Dictionary<string, object>
                {
                    {
                        "flowname",
                        "vehicle_accident"
                    }, {
                        "feature",
                        "claim"
                    },
                    {
                        "policy_number",
                        PolicyNumberHelper.SplitPolicyNumberAndRiskKey(accidentRisk.RiskKey).policyNumber
                    },
                    { "risk_code", accidentRisk?.RiskCode },
                    { "risk_key", accidentRisk?.RiskKey },
                    { "cause_code", "ACC" },
                    { "type", _viModel.ClaimType },
                    { "product", accidentRisk.ProductCode },
                    {
                        "claimstatus",
                        "INC"
                    },
                    { "vehicle_accident_claim_number", _viModel?.ClaimNumber },
                    { "usage", IsPrivateVehicle == "true" ? "Yes - Private" : "No - Business" },
                    {
                        "regular_driver",
                        GetRegularDriverForAnalytics()
                    },
                    { "parked", WasParked ? "Yes" : "No" }
                });

                // Passes the same request instance on under the key "VIModel", which is the key
                // this page reads in Initialize.
                NavigationParameters navigationParameters = new NavigationParameters();
                navigationParameters.Add("VIModel", _viModel);
                await _navigationService.NavigateAsync<VehicleIncidentOtherPartiesView>(navigationParameters);
            }
        }

        /// <summary>
        /// Makes sure the risk has at least one metadata entry and returns the first. A null list
        /// becomes a one-item list, and an empty list gets one entry added. Existing entries are
        /// reused, so earlier steps' data is kept.
        /// </summary>
        private VehicleAccidentMetaData GetMetadata(VehicleAccidentRisk risk)
        {
            if (risk.MetaData == null)
                risk.MetaData = new List<VehicleAccidentMetaData> { new VehicleAccidentMetaData() };
            else if (risk.MetaData.Count < 1)
                risk.MetaData.Add(new VehicleAccidentMetaData());
            return risk.MetaData.First();
        }

        /// <summary>
        /// Typed forms are used only for "Someone else" choices. Otherwise, only the policy
        /// person's key and names are copied.
        /// </summary>
        private void SetDriverModels()
        {
            if (WasDriven)
                _driverDetail = IsOtherCurrentDriver
                    ? VehAccDriverDetailFromBindableModel(CurrentDriver)
                    : VehAccDriverDetailFromPolicyDriver(SelectedCurrentDriverDetails);
            _regularDriverDetail = IsOtherRegularDriver
                ? VehAccDriverDetailFromBindableModel(RegularDriver)
                : VehAccDriverDetailFromPolicyDriver(SelectedRegularDriver);
        }

        /// <summary>
        /// The mirror case also counts as "SomeoneElse", because OnRegularDriverChanged sets
        /// IsOtherRegularDriver for it.
        /// </summary>
        private string GetRegularDriverForAnalytics()
        {
            if (IsOtherRegularDriver)
                return "SomeoneElse";
            if (!SelectedRegularDriver.LoggedInPerson)
                return "Other driver listed";
            return "Myself";
        }


        /// <summary>
        /// Must run before the page is used: it replaces the request, fills every picker, and
        /// builds CallOutCommand from the first risk's key.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            parameters.TryGetValue("VIModel", out _viModel);
            GetLookup();
            var risk = _viModel.Risks.FirstOrDefault();
            // CallOutCommand is built here, not in the constructor, because it needs the result of
            // IsNamibianPolicy for the first risk's key.
            CallOutCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true,
                ConversionExtensions.IsNamibianPolicy(risk?.RiskKey)));

            _analyticsService.TrackEvent("vehicle_accident_usage_view", new Dictionary<string, object>
            {
                {
                    "flowname",
                    "vehicle_accident"
                },
                {
                    "feature",
                    "claim"
                },
                {
                    "policy_number",
                    PolicyNumberHelper.SplitPolicyNumberAndRiskKey(risk?.RiskKey).policyNumber
                },
                { "risk_code", risk?.RiskCode },
                { "risk_key", risk?.RiskKey },
                { "cause_code", "ACC" },
                { "type", _viModel.ClaimType },
                { "product", risk?.ProductCode }
            });
        }

        /// <summary>
        /// Maps a typed form to the request model. Gender and licence type are sent only when
        /// NoRsaId is true, and the gender is cut to its first character, so "Male" becomes "M".
        /// </summary>
        private VehicleAccidentDriverDetail VehAccDriverDetailFromBindableModel(BindableVehicleIncidentDriver vehDriver)
        {
            return new VehicleAccidentDriverDetail
            {
                FirstName = vehDriver.FirstName,
                LastName = vehDriver.LastName,
                Email = vehDriver.Email,
                Gender = vehDriver.NoRsaId
                    ? $"{vehDriver.Gender[0]}"
                    : null,
                ContactNumber = vehDriver.ContactNumber,
                IdNumber = vehDriver.IdNumber,
                IdType = vehDriver.IdType?.SummitCode == "UNKNOWN"
                    ? "TBA"
                    : vehDriver.IdType?.SummitCode,
                LicenseType = vehDriver.NoRsaId
                    ? vehDriver.LicenseType.SummitCode
                    : null,
                DateOfBirth = vehDriver.DateOfBirth,
                RelationToPolicyHolder = vehDriver.RelationToPolicyHolder?.Name == "Other"
                    ? vehDriver.OtherRelationship?.SummitCode
                    : vehDriver.RelationToPolicyHolder?.SummitCode
            };
        }

        /// <summary>
        /// Copies only the key and names. A null person gives a detail with all of these fields
        /// null.
        /// </summary>
        private VehicleAccidentDriverDetail VehAccDriverDetailFromPolicyDriver(
            VehicleAccidentClaimFlowPolicyPerson policyDriver)
        {
            return new VehicleAccidentDriverDetail
            {
                CustomerDetailKey = policyDriver?.CustomerDetailKey,
                FirstName = policyDriver?.PersonName,
                LastName = policyDriver?.Surname
            };
        }

        /// <summary>
        /// Returns false at once when neither toggle is picked, and shows the button error without
        /// checking anything else.
        /// </summary>
        private bool Validate()
        {
            if (!WasDriven && !WasParked)
            {
                ButtonErrorText = "Please select an option";
                return false;
            }

            // The accident driver form is checked only when the vehicle was driven by someone
            // else. The regular driver form is checked only when a typed regular driver is in use.
            bool currentDriversAreValid = WasParked || !IsOtherCurrentDriver || CurrentDriver.Validate();
            bool regularDriversAreValid = !IsOtherRegularDriver || RegularDriver.Validate();
            ButtonErrorText = null;

            // Both form results are worked out before ValidateProperties runs, so every form shows
            // its errors even when a page-level rule also fails.
            return ValidateProperties() && currentDriversAreValid && regularDriversAreValid;
        }
    }
}
