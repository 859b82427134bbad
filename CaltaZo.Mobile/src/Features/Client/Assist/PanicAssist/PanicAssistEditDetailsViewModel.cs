/*
 * Drives an edit screen for a panic-assistance user's personal, vehicle, medical and
 * emergency-contact details. InitializeAsync loads the stored details, then the vehicle colour
 * lookups, then the main-member flag. Only after that does it set _viewCreated, which the editable
 * setters check before raising ViewUpdated. Four tab commands choose which one of the Show flags
 * is true. The save prompt validates, logs analytics for the visible tab, asks for confirmation
 * and sends one update holding every field. The medical aid search and the contact picker write
 * their choice back through the same setters, so a pick counts as an edit.
 */
using Newtonsoft.Json;
using CaltaZo.Mobile.Features.Client.Assist.PanicAssist.ManageMembers;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident;
using CaltaZo.Mobile.Services.Api.SmartDrive;
using CaltaZo.Mobile.Services.Contacts;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Validation;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    /// <summary>
    /// Bound to the edit page. InitializeAsync has to finish before edits count, because it is what
    /// sets _viewCreated.
    /// </summary>
    public class PanicAssistEditDetailsViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly IPanicAssistUserService _panicAssistUserService;
        private readonly INavigationService _navigationService;
        private readonly SmartDriveService _smartDriveService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPageDialogService _pageDialogService;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly IContactsService _contactListService;

        /// <summary>
        /// Last response from the server lookup, kept after GetUserAuraDetails so that
        /// PopulateColours can preselect the stored vehicle colour. It is null until that call
        /// succeeds, or when the service returned nothing.
        /// </summary>
        private GetUserAuraInformationResponse _auraUser { get; set; }
        
        private string _name;
        private string _surname;
        private string _mobileNumber;
        private string _mobilePrefix;
        private string _vehicleRegistration;
        private string _vehicleModel;
        private string _vehicleMake;
        /// <summary>
        /// Loaded from the server but not exposed through a property, so it is passed back
        /// unchanged on save and on local caching.
        /// </summary>
        private string _emailAddress;
        private long _subscriptionId;
        /// <summary>
        /// Null until the server details load; CacheContactDetails does nothing while it is null.
        /// </summary>
        private int? _auraUserDetailId;
        private bool _isMainMember;
        private VehicleLookupItem _selectedVehicleColour;
        private List<VehicleLookupItem> _vehicleColours;
        private bool _isInRenewalPeriod;

        /// <summary>
        /// Built once in the constructor, unlike the tab commands further down, which are rebuilt
        /// on every read.
        /// </summary>
        public ICommand SaveChangesCommandPrompt { get; }
        public ICommand CancelCommand { get; }
        public ICommand MyMembersDetailsCommand { get; }

        //UI Bindings
        private bool _showPersonal = true;
        private bool _showVehicle = false;
        private bool _showMedical = false;
        private bool _showEmergency = false;
        /// <summary>
        /// False while the screen loads, so setters fired by loading do not set ViewUpdated and
        /// CacheContactDetails stays a no-op. InitializeAsync sets it once loading is done, and
        /// nothing here resets it.
        /// </summary>
        private bool _viewCreated = false;
        private string _medicalConditions;
        private string _medications;
        private string _allergies;
        private string _medicalAidNumber;
        private string _medicalAidScheme;
        private string _nextOfKinNumber;
        private string _nextOfKinName;
        private string _bloodType;
        private string _medicalOther;
        private string _selectedBloodType;
        private string _familyDoctorNumber;
        /// <summary>
        /// The eight ABO and Rh groups offered for SelectedBloodType; a stored value outside them
        /// is still assigned as it is.
        /// </summary>
        private List<string> _bloodTypes = new List<string>()
        {
            "A+",
            "A-",
            "B+",
            "B-",
            "AB+",
            "AB-",
            "O+",
            "O-",
        };

        /// <summary>
        /// Each read of these properties builds a new command. Its can-execute check reads
        /// _viewCreated at the moment it is queried, so it reports false until loading has
        /// finished.
        /// </summary>
        public ICommand PersonalCommand =>
            new Command(PersonalCommandTapped, () => _viewCreated);
        public ICommand VehicleCommand =>
            new Command(VehicleCommandTapped, () => _viewCreated);
        public ICommand MedicalCommand =>
            new Command(MedicalCommandTapped, () => _viewCreated);
        public ICommand EmergencyCommand =>
            new Command(EmergencyCommandTapped, () => _viewCreated);
        /// <summary>
        /// The string argument picks which fields PopulateContact fills: FamDoc or
        /// EmergencyContact. Any other value lets the user pick a contact but changes nothing.
        /// </summary>
        public DelegateCommand<string> SelectContactCommand =>
            new DelegateCommand<string>(async (string contactType) => { await SelectContact(contactType); });
        /// <summary>
        /// Worked out again on every SelectContact call rather than kept between calls.
        /// </summary>
        private bool _hasContactsPermission;

        public ICommand SelectMedicalAidCommand { get; set; }
        /// <summary>
        /// Starts as a placeholder scheme named Please select, set in the constructor.
        /// </summary>
        private MedicalAidScheme _selectedMedicalAid;
        private bool _viewUpdated;
        /// <summary>
        /// Analytics flags recording whether a medical aid provider and a medical aid number exist.
        /// They are set from the loaded data and worked out again after each successful save.
        /// </summary>
        private bool _isMedicalAidProviderSet;
        private bool _isMedicalAidNumberSet;

        /// <summary>
        /// Dirty flag. The editable setters set it once loading is over, and a successful save
        /// clears it; Cancel and a failed save leave it as it is.
        /// </summary>
        public bool ViewUpdated
        {
            get { return _viewUpdated; }
            set { SetProperty(ref _viewUpdated, value); }
        }

        public List<string> BloodTypes
        {
            get { return _bloodTypes; }
            set { SetProperty(ref _bloodTypes, value); }
        }
        /// <summary>
        /// Like most setters here, it raises ViewUpdated whether or not SetProperty saw a change,
        /// since that result is not checked. For example, picking the same blood type again still
        /// marks the view updated.
        /// </summary>
        public string SelectedBloodType
        {
            get => _selectedBloodType;
            set
            {
                SetProperty(ref _selectedBloodType, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }
        /// <summary>
        /// Holds the chosen scheme object. SaveChanges reads its SchemeName rather than the
        /// MedicalAidScheme string.
        /// </summary>
        public MedicalAidScheme SelectedMedicalAid
        {
            get => _selectedMedicalAid;
            set
            {
                SetProperty(ref _selectedMedicalAid, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        private string _otherSchemeName;
        /// <summary>
        /// The attribute names the MedicalAidScheme property and the value OTHER. SaveChanges sends
        /// this text in place of the scheme name when the selected scheme is named OTHER.
        /// </summary>
        [RequiredIf(nameof(MedicalAidScheme), "OTHER", ErrorMessage = "Please specify medical aid scheme")]
        public string OtherSchemeName
        {
            get => _otherSchemeName;
            set
            {
                SetProperty(ref _otherSchemeName, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        public string MedicalConditions
        {
            get => _medicalConditions;
            set
            {
                SetProperty(ref _medicalConditions, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        public string Medications
        {
            get => _medications;
            set
            {
                SetProperty(ref _medications, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        public string Allergies
        {
            get => _allergies;
            set
            {
                SetProperty(ref _allergies, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        public string MedicalAidNumber
        {
            get => _medicalAidNumber;
            set
            {
                SetProperty(ref _medicalAidNumber, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        /// <summary>
        /// Plain scheme name, filled on load and by SetMedicalAid. It is what the provider
        /// analytics flag checks.
        /// </summary>
        public string MedicalAidScheme
        {
            get => _medicalAidScheme;
            set
            {
                SetProperty(ref _medicalAidScheme, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        public string NextOfKinNumber
        {
            get => _nextOfKinNumber;
            set
            {
                SetProperty(ref _nextOfKinNumber, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }
        public string NextOfKinName
        {
            get => _nextOfKinName;
            set
            {
                SetProperty(ref _nextOfKinName, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        /// <summary>
        /// Set only during load. Its setter does not touch ViewUpdated, and the save sends
        /// SelectedBloodType instead of this value.
        /// </summary>
        public string BloodType
        {
            get => _bloodType;
            set { SetProperty(ref _bloodType, value); }
        }

        public string FamilyDoctorPhoneNumber
        {
            get => _familyDoctorNumber;
            set
            {
                SetProperty(ref _familyDoctorNumber, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        public string MedicalOther
        {
            get => _medicalOther;
            set
            {
                SetProperty(ref _medicalOther, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        /// <summary>
        /// Tab visibility flags. UpdateView keeps exactly one of them true, and both save methods
        /// read them to tell which tab was open. Personal starts as the visible tab.
        /// </summary>
        public bool ShowPersonal
        {
            get => _showPersonal;
            set
            {
                SetProperty(ref _showPersonal, value);
            }
        }

        public bool ShowVehicle
        {
            get => _showVehicle;
            set
            {
                SetProperty(ref _showVehicle, value);
            }
        }

        public bool ShowMedical
        {
            get => _showMedical;
            set
            {
                SetProperty(ref _showMedical, value);
            }
        }

        public bool ShowEmergency
        {
            get => _showEmergency;
            set
            {
                SetProperty(ref _showEmergency, value);
            }
        }

        /// <summary>
        /// Only stores the services and builds the fixed commands; no data is loaded until
        /// InitializeAsync runs.
        /// </summary>
        public PanicAssistEditDetailsViewModel(SmartDriveService smartDriveService, IAnalyticsService analyticsService,
            IPanicAssistUserService panicAssistUserService, INavigationService navigationService, IPageDialogService pageDialogService,
            IPopupNavigation popupNavigation, ILocalAppSettings localAppSettings, IContactsService contactsService) : base(popupNavigation)
        {
            _panicAssistUserService = panicAssistUserService;
            _navigationService = navigationService;
            _smartDriveService = smartDriveService;
            _analyticsService = analyticsService;
            _contactListService = contactsService;
            _pageDialogService = pageDialogService;
            _localAppSettings = localAppSettings;
            _isMedicalAidProviderSet = false;
            _isMedicalAidNumberSet = false;

            SaveChangesCommandPrompt = new AsyncCommand(SaveChangesPrompt);
            CancelCommand = new AsyncCommand(Cancel);
            MyMembersDetailsCommand = new AsyncCommand(GoToMyMemberDetails);
            SelectMedicalAidCommand = new AsyncCommand(SelectMedicalAid);

            // Assigned while _viewCreated is still false, so the placeholder does not mark the
            // view updated.
            SelectedMedicalAid = new MedicalAidScheme()
            {
                SchemeName = "Please select"
            };
        }

        /// <summary>
        /// Order matters: the details load before the colours because PopulateColours matches the
        /// stored colour from _auraUser, and _viewCreated is set last so that none of the loading
        /// assignments count as edits. A failure in GetUserAuraDetails is thrown again and stops
        /// the rest. A failure in PopulateColours is shown but not thrown, so initialisation
        /// carries on.
        /// </summary>
        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackScreen("Panic Edit Details Screen", GetType());
            await GetUserAuraDetails();
            await PopulateColours();
            IsMainMember = await _panicAssistUserService.IsPanicAssistanceMainMember();
            _viewCreated = true;

            // Reports whether a medical aid provider and number were already stored when the
            // screen opened.
            _analyticsService.TrackEvent("panic_edit_details_open", new Dictionary<string, object>
            {
                { "medical_aid_provider", _isMedicalAidProviderSet },
                { "medical_aid_number", _isMedicalAidNumberSet },
            });
        }

        /// <summary>
        /// Name and MobileNumber carry the only validation attributes in this class besides the one
        /// on OtherSchemeName.
        /// </summary>
        [Required(ErrorMessage = "Please enter name")]
        public string Name
        {
            get => _name;
            set
            {
                SetProperty(ref _name, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        public string Surname
        {
            get => _surname;
            set
            {
                SetProperty(ref _surname, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        /// <summary>
        /// Neither sent to the server nor cached, and its setter does not mark the view updated.
        /// </summary>
        public string MobilePrefix
        {
            get => _mobilePrefix;
            set => SetProperty(ref _mobilePrefix, value);
        }

        [Required(ErrorMessage = "A mobile number is required")]
        [MobileNumber(ErrorMessage = "A valid mobile number is required")]
        public string MobileNumber
        {
            get => _mobileNumber;
            set
            {
                SetProperty(ref _mobileNumber, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        public string VehicleMake
        {
            get => _vehicleMake;
            set
            {
                SetProperty(ref _vehicleMake, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        public string VehicleModel
        {
            get => _vehicleModel;
            set
            {
                SetProperty(ref _vehicleModel, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        public List<VehicleLookupItem> VehicleColours
        {
            get { return _vehicleColours; }
            set { SetProperty(ref _vehicleColours, value); }
        }
        /// <summary>
        /// Matched by Value to the stored colour in PopulateColours. It stays null when no lookup
        /// matches, and a null colour is then saved.
        /// </summary>
        public VehicleLookupItem SelectedVehicleColour
        {
            get { return _selectedVehicleColour; }
            set
            {
                SetProperty(ref _selectedVehicleColour, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        public string VehicleRegistration
        {
            get => _vehicleRegistration;
            set
            {
                SetProperty(ref _vehicleRegistration, value);
                if (_viewCreated)
                {
                    ViewUpdated = true;
                }
            }
        }

        /// <summary>
        /// Loaded from the server and passed only to the local cache, not to the server update; the
        /// same holds for IsMainMember and IsInRenewalPeriod.
        /// </summary>
        public long SubscriptionId
        {
            get => _subscriptionId;
            set => SetProperty(ref _subscriptionId, value);
        }

        public int? AuraUserDetailId
        {
            get => _auraUserDetailId;
            set => SetProperty(ref _auraUserDetailId, value);
        }
        /// <summary>
        /// Filled from the service in InitializeAsync after the details have loaded.
        /// </summary>
        public bool IsMainMember
        {
            get => _isMainMember;
            set => SetProperty(ref _isMainMember, value);
        }

        public bool IsInRenewalPeriod
        {
            get => _isInRenewalPeriod;
            set => SetProperty(ref _isInRenewalPeriod, value);
        }

        /// <summary>
        /// A failure here is logged, shown and thrown again, so the screen does not open. The fields
        /// are assigned through their setters while _viewCreated is still false, so ViewUpdated
        /// stays unchanged.
        /// </summary>
        public async Task GetUserAuraDetails()
        {
            try
            {
                // The request carries only the stored auth code.
                var request = new GetUserAuraInformationRequest()
                {
                    AuthCode = _localAppSettings.AuthCode
                };
                GetUserAuraInformationResponse response = await _panicAssistUserService.GetServerUserAuraInformation(request);
                _auraUser = response;

                // A null response leaves every field as it was, so both medical aid flags below
                // stay false.
                if (_auraUser != null)
                {
                    AuraUserDetailId = _auraUser.AuraCustomerInformation.Id;
                    Name = _auraUser.AuraCustomerInformation.Name;
                    Surname = _auraUser.AuraCustomerInformation.Surname;
                    _emailAddress = _auraUser.AuraCustomerInformation.Email;
                    MobileNumber = _auraUser.AuraCustomerInformation.Mobile;
                    SubscriptionId = _auraUser.UserAuraObject.SubscriptionId;
                    IsInRenewalPeriod = _auraUser.UserAuraObject.IsInRenewalPeriod;

                    VehicleMake = _auraUser.AuraCustomerInformation.VehicleMake;
                    VehicleModel = _auraUser.AuraCustomerInformation.VehicleModel;
                    VehicleRegistration = _auraUser.AuraCustomerInformation.VehicleLicensePlate;

                    MedicalConditions = _auraUser.AuraCustomerInformation.MedicalConditions;
                    Medications = _auraUser.AuraCustomerInformation.Medications;
                    Allergies = _auraUser.AuraCustomerInformation.Allergies;
                    MedicalAidNumber = _auraUser.AuraCustomerInformation.MedicalAidNumber;
                    MedicalAidScheme = _auraUser.AuraCustomerInformation.MedicalAidScheme;
                    // Wraps the stored name in a scheme object, so SelectedMedicalAid carries it
                    // in place of the Please select placeholder.
                    SelectedMedicalAid = new MedicalAidScheme()
                    {
                        SchemeName = MedicalAidScheme
                    };
                    NextOfKinName = _auraUser.AuraCustomerInformation.NextOfKinName;
                    NextOfKinNumber = _auraUser.AuraCustomerInformation.NextOfKinNumber;
                    BloodType = _auraUser.AuraCustomerInformation.BloodType;
                    // Copies the stored group into the bound selection, which is the value
                    // SaveChanges sends.
                    SelectedBloodType = BloodType;
                    FamilyDoctorPhoneNumber = _auraUser.AuraCustomerInformation.FamilyDoctorPhoneNumber;
                    MedicalOther = _auraUser.AuraCustomerInformation.MedicalOther;
                }

                if (!string.IsNullOrEmpty(MedicalAidNumber))
                {
                    _isMedicalAidNumberSet = true;
                }

                if (!string.IsNullOrEmpty(MedicalAidScheme))
                {
                    _isMedicalAidProviderSet = true;
                }
            }
            catch (Exception e)
            {
                Serilog.Log.Error(e, "Get user information from aura");
                await _navigationService.ShowErrorAsync(e, "Edit details panic assist", null, null, PageBehaviour.Pop);
                throw;
            }
        }

        /// <summary>
        /// Called by the page on every edit: keeps the local copy of the user's details in step
        /// with what is on screen. Values filled in while loading are not cached.
        /// </summary>
        public void CacheContactDetails()
        {
            // Returns early during loading, and whenever no id has loaded, because the id has to
            // be supplied as the first argument.
            if (!_viewCreated || AuraUserDetailId == null)
            {
                return;
            }

            // Started without being awaited, so the caller is not held up and any fault from the
            // local save is not observed here. Gender goes as an empty string, and the colour as
            // the selected lookup's Value, or null when none is selected.
            _ = _panicAssistUserService.SaveUserInfoLocal(AuraUserDetailId.Value, _emailAddress, Name, Surname, string.Empty,
                MobileNumber, VehicleMake, VehicleModel, SelectedVehicleColour?.Value, VehicleRegistration,
                _localAppSettings.AuthCode, IsMainMember, SubscriptionId, IsInRenewalPeriod);
        }

        /// <summary>
        /// Each tab handler passes a fixed tab to UpdateView.
        /// </summary>
        void PersonalCommandTapped()
        {
            UpdateView(EditPATab.Personal);
        }

        void VehicleCommandTapped()
        {
            UpdateView(EditPATab.Vehicle);
        }

        void MedicalCommandTapped()
        {
            UpdateView(EditPATab.Medical);
        }

        void EmergencyCommandTapped()
        {
            UpdateView(EditPATab.Emergency);
        }

        private async Task SelectMedicalAid()
        {
            // The search page receives the lookup path, the titles, the display property
            // SchemeName, the result type, and SetMedicalAid as its submit callback. The choice
            // therefore comes back through SetMedicalAid rather than through a navigation result.
            var parameters = new NavigationParameters
                    {
                        { "SearchUrl", "lookups/medical-aid-schemes" },
                        { "PageTitle", "Medical aid provider" },
                        { "SecondaryTitle", "Medical aid provider" },
                        { "TertiaryTitle", "Please type and select your medical aid provider." },
                        { "Query", "searchQuery" },
                        { "FormFieldTitle", "Please select" },
                        { "SubmitResult", (Func<object, bool>)SetMedicalAid },
                        { "SearchResultDisplayProperty", "SchemeName" },
                        { "ResultantType", typeof(MedicalAidScheme) },
                    };
            await _navigationService.NavigateAsync<SearchView>(parameters, true, false);
        }

        private async Task SelectContact(string contactType)
        {
            // Where picking a contact needs permission, the code checks it and asks only if it is
            // not already granted; otherwise permission is treated as granted. If it stays denied,
            // the method returns without any feedback.
            if (_contactListService.RequiresPermissionsToPickContact)
            {
                _hasContactsPermission = await _contactListService.HasPermissionsAsync();
                if (!_hasContactsPermission)
                {
                    _hasContactsPermission = await _contactListService.RequestPermissionsAsync();
                }
            }
            else
                _hasContactsPermission = true;

            if (_hasContactsPermission)
            {
                try
                {
                    var result = await _contactListService.PickContactAsync();
                    // A null result, such as a cancelled pick, changes nothing.
                    if (result != null)
                    {
                        PopulateContact(result, contactType);
                    }
                }
                catch (Exception exception)
                {
                    // Errors from the picker are shown with PageBehaviour.Pop and are not thrown
                    // again.
                    await _navigationService.ShowErrorAsync(exception, "Update Panic assistance", null, null, PageBehaviour.Pop);
                }
            }
        }

        private void PopulateContact(PhoneContact result, string contactType)
        {
            // Matching is exact and case-sensitive. FamDoc sets only the doctor's number, and
            // EmergencyContact sets both next-of-kin fields. Each goes through its setter, so the
            // change marks the view updated.
            if(contactType.Equals("FamDoc"))
            {
                FamilyDoctorPhoneNumber = result.ContactNumber;
            }
            else if (contactType.Equals("EmergencyContact"))
            {
                NextOfKinName = result.DisplayName;
                NextOfKinNumber = result.ContactNumber;
            }
        }

        /// <summary>
        /// Submit callback for the search page. Objects of any other type are ignored, and it
        /// returns true in every case. Both the object and its SchemeName are stored: SaveChanges
        /// reads the object, while the provider flag and the attribute on OtherSchemeName refer to
        /// the string.
        /// </summary>
        private bool SetMedicalAid(object selectedMedicalAid)
        {
            if (selectedMedicalAid is MedicalAidScheme scheme)
            {
                SelectedMedicalAid = scheme;
                MedicalAidScheme = SelectedMedicalAid.SchemeName;
            }
            return true;
        }

        /// <summary>
        /// Every case sets all four flags, so exactly one tab stays visible. A value outside the
        /// four cases returns with the flags unchanged.
        /// </summary>
        void UpdateView(EditPATab selectedTab)
        {
            switch (selectedTab)
            {
                case EditPATab.Personal:
                    ShowPersonal = true;
                    ShowVehicle = false;
                    ShowMedical = false;
                    ShowEmergency = false;
                    break;
                case EditPATab.Vehicle:
                    ShowPersonal = false;
                    ShowVehicle = true;
                    ShowMedical = false;
                    ShowEmergency = false;
                    break;
                case EditPATab.Medical:
                    ShowPersonal = false;
                    ShowVehicle = false;
                    ShowMedical = true;
                    ShowEmergency = false;
                    break;
                case EditPATab.Emergency:
                    ShowPersonal = false;
                    ShowVehicle = false;
                    ShowMedical = false;
                    ShowEmergency = true;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Runs validation first and stops without a message if it fails. The visible tab logs its
        /// save event before the user is asked to confirm, so answering No still sends it; because
        /// UpdateView keeps one flag true, one event goes out per attempt.
        /// </summary>
        async Task SaveChangesPrompt()
        {
            var isValid = ValidateProperties();

            if (isValid)
            {
                if (ShowPersonal)
                {
                    _analyticsService.TrackEvent("panic_edit_details_save", new Dictionary<string, object>
                    {
                        { "detail", "Personal" }
                    });
                }
                if (ShowVehicle)
                {
                    _analyticsService.TrackEvent("panic_edit_details_save", new Dictionary<string, object>
                    {
                        { "detail", "Vehicle" }
                    });
                }
                if (ShowMedical)
                {
                    _analyticsService.TrackEvent("panic_edit_details_save", new Dictionary<string, object>
                    {
                        { "detail", "Medical" }
                    });
                }
                if (ShowEmergency)
                {
                    _analyticsService.TrackEvent("panic_edit_details_save", new Dictionary<string, object>
                    {
                        { "detail", "Emergency" }
                    });
                }

                // Only a Yes answer goes on to SaveChanges.
                var answer = await _pageDialogService.DisplayAlertAsync("SAVE CHANGES", "The changes that you are making will only update for Panic Assistance. Are you sure you want to save these changes?", "Yes",
                    "No");

                if (answer)
                {
                    await SaveChanges();
                }
            }
        }

        /// <summary>
        /// Sends every field in one update whatever tab is open, so edits made on other tabs are
        /// saved as well.
        /// </summary>
        async Task SaveChanges()
        {
            try
            {
                await ShowLoading("Saving your information...");

                // For the scheme field: with SelectedMedicalAid named OTHER and OtherSchemeName
                // holding a typed name, the typed name is sent. With any other scheme its
                // SchemeName is sent, which is the placeholder Please select if no details were
                // loaded. Gender is sent empty, and Email is the value loaded from the server.
                var updateUserInformationRequest = new CustomerUpdateRequestObject
                {

                    Customer = new CustomerObject()
                    {
                        Name = Name,
                        Surname = Surname,
                        Gender = string.Empty,
                        Email = _emailAddress,
                        Mobile = MobileNumber,
                        VehicleMake = VehicleMake,
                        VehicleModel = VehicleModel,
                        VehicleColour = SelectedVehicleColour?.Value,
                        VehicleLicensePlate = VehicleRegistration,
                        MedicalConditions = MedicalConditions,
                        Medications = Medications,
                        Allergies = Allergies,
                        MedicalAidNumber = MedicalAidNumber,
                        MedicalAidScheme = SelectedMedicalAid.SchemeName == "OTHER" ? OtherSchemeName : SelectedMedicalAid.SchemeName,
                        NextOfKinName = NextOfKinName,
                        NextOfKinNumber = NextOfKinNumber,
                        BloodType = SelectedBloodType,
                        FamilyDoctorPhoneNumber = FamilyDoctorPhoneNumber,
                        MedicalOther = MedicalOther
                    }
                };

                await _panicAssistUserService.SaveServerUserAuraInformation(updateUserInformationRequest);

                // The flags are worked out again from the fields after the server accepts the
                // update, so the confirmed event reports the saved state. The provider flag reads
                // MedicalAidScheme, not the OTHER text.
                _isMedicalAidNumberSet = !String.IsNullOrEmpty(MedicalAidNumber);
                _isMedicalAidProviderSet = !String.IsNullOrEmpty(MedicalAidScheme);

                if (ShowPersonal)
                {
                    _analyticsService.TrackEvent("panic_edit_details_confirmed", new Dictionary<string, object>
                    {
                        { "detail", "Personal" },
                    });
                }
                if (ShowVehicle)
                {
                    _analyticsService.TrackEvent("panic_edit_details_confirmed", new Dictionary<string, object>
                    {
                        { "detail", "Vehicle" },
                    });
                }
                if (ShowMedical)
                {
                    _analyticsService.TrackEvent("panic_edit_details_confirmed", new Dictionary<string, object>
                    {
                        { "detail", "Medical" },
                        { "medical_aid_provider", _isMedicalAidProviderSet },
                        { "medical_aid_number", _isMedicalAidNumberSet },
                    });
                }
                if (ShowEmergency)
                {
                    _analyticsService.TrackEvent("panic_edit_details_confirmed", new Dictionary<string, object>
                    {
                        { "detail", "Emergency" },
                    });
                }

                // Loading is hidden before the success dialog, and ViewUpdated is cleared only
                // after the user dismisses it.
                await HideLoading();

                await _pageDialogService.DisplayAlertAsync("Done", "You've successfully updated your details.", "OK");
                ViewUpdated = false;
            }
            catch (Exception ex)
            {
                // On failure the loading overlay is hidden, the error is shown with
                // PageBehaviour.Pop, and ViewUpdated stays as it was.
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, "Save panic assist details.", null, null, PageBehaviour.Pop);
            }
        }
        /// <summary>
        /// Fetches only while VehicleColours is null, so once a list has loaded, a later call keeps
        /// it.
        /// </summary>
        async Task PopulateColours()
        {
            try
            {
                if (VehicleColours == null)
                {
                    var coloursList = await _smartDriveService.GetVehicleLookups();

                    // A null lookup response leaves VehicleColours null, and the selection below
                    // then becomes null too.
                    VehicleColours = coloursList?.Lookups.Select(item => new VehicleLookupItem()
                    {
                        Key = item.Key,
                        Value = item.Value,
                        Extra = item.Extra
                    }).ToList();

                    if (_auraUser != null)
                    {
                        // Matches on Value: a stored colour equal to a lookup's Value selects that
                        // item, and no match gives null. It runs before _viewCreated is set, so it
                        // does not mark the view updated.
                        SelectedVehicleColour = VehicleColours?.FirstOrDefault(x => x.Value == _auraUser.AuraCustomerInformation?.VehicleColour);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown but not thrown again, so InitializeAsync carries on to the
                // main-member check.
                await _navigationService.ShowErrorAsync(ex, "Edit details panic assist", null, null, PageBehaviour.Pop);
            }
        }

        /// <summary>
        /// Goes back without sending anything to the server, with no prompt even when ViewUpdated
        /// is true.
        /// </summary>
        async Task Cancel()
        {
            await _navigationService.GoBackAsync();
        }

        private async Task GoToMyMemberDetails()
        {
            _analyticsService.TrackEvent("Panic Edit Details My Members select", null);

            await ShowLoading("Retrieving invitee information...");

            INavigationResult navigationResult;

            // When the previous page is the members page, the code goes back to it rather than
            // pushing a second copy onto the stack.
            if (_navigationService.GetPreviousView().Contains(nameof(PanicAssistManageMembersView))) 
            {
                navigationResult = await _navigationService.GoBackAsync();
            }

            else
            {
                navigationResult = await _navigationService.NavigateAsync<PanicAssistManageMembersView>(null, false, false);
            }

            // Loading is hidden before the result is checked, so the overlay goes away whether or
            // not the navigation worked.
            await HideLoading();
            if (!navigationResult.Success)
            {
                await _navigationService.ShowErrorAsync(navigationResult.Exception, "My Members Error", "Your request could not be completed. Please try again.", null, PageBehaviour.Pop);
            }
        }
    }
}
