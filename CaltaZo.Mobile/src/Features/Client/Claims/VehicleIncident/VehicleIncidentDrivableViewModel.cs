/*
 * Drives the claim screen that asks whether a damaged vehicle is drivable, where it is, and which
 * suburb it should be repaired in. Initialize reads the claim request passed under "VIModel" and
 * the service's cached lookup results, then chooses which sections start visible. Button commands
 * then switch NeedsTowing, the private _isDrivable flag, the visibility flags and the badge
 * number, and clear stale validation messages. Continue validates, logs an analytics event, writes
 * the answers into the first risk's first metadata entry, and passes the same request object on to
 * the contact person page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Model;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    public class VehicleIncidentDrivableViewModel : BaseViewModel, IInitialize
    {
        /// <summary>
        /// Used for the suburb search lookup, going back, and moving forward to the next page.
        /// </summary>
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Its LookupResults supply the repair suburb list in Initialize; they must already be
        /// loaded before this page is initialised.
        /// </summary>
        private readonly VehicleIncidentService _vehicleIncidentService;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Request received in Initialize and mutated in Continue before it is handed on, so both
        /// pages share one object.
        /// </summary>
        private VehicleAccidentClaimSubmitRequest _vehicleIncident;
        private GetClaimFlowVehicleLocation _vehicleLocation;
        private bool _showVehicleLocation;
        private bool _iSChangeLocationButtonVisible;
        private bool _needsTowing;
        /// <summary>
        /// Holds the strings "true", "false" or empty rather than a bool, so it can tell "not
        /// answered" apart from "no".
        /// </summary>
        private string _isVehicleLocationKnown;
        /// <summary>
        /// Starts at "2", the same value VehicleDoesNotNeedTowingCommand restores. The location
        /// commands raise it to "3", and Initialize sets "1" when a service provider location text
        /// exists.
        /// </summary>
        private string _suburbInfoBadgeNumber = "2";
        private List<GetVehicleAccidentClaimFlowAddress> _repairSuburbs;
        private GetVehicleAccidentClaimFlowAddress _selectedRepairSuburb;
        private GetVehicleAccidentClaimFlowAddress _otherSelectedSuburb;
        private string _locationDetails;
        private bool _showSuburbInformation;
        private string _hasMadeSelection;
        private string _hasMadeTowSelection;
        private bool _showAddLocationDetails;
        private bool _showOtherSuburb;
        private bool _showDoesVehicleNeedToBeTowed;
        private bool _showAsAResultTextLocation;
        /// <summary>
        /// Written to the claim metadata's Drivable field in Continue. It is set together with
        /// NeedsTowing by the commands, but Initialize sets only this flag.
        /// </summary>
        private bool _isDrivable;

        public VehicleIncidentDrivableViewModel(IPopupNavigation popupNavigation,
            INavigationService navigationService,
            VehicleIncidentService vehicleIncidentService,
            IAnalyticsService analyticsService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _vehicleIncidentService = vehicleIncidentService;
            _analyticsService = analyticsService;

            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo());
            SearchSuburbCommand = new AsyncCommand(GoToSearchView);
            // Choosing "needs towing" hides the suburb section, so a repair suburb error from an
            // earlier attempt is cleared rather than left on a hidden field.
            VehicleNeedsTowingCommand = new Command(() =>
            {
                NeedsTowing = true;
                _isDrivable = false;
                ShowSuburbInformation = false;
                ClearPropertyError(nameof(SelectedRepairSuburb));

                // HasMadeSelection is a marker that one of the choice buttons was pressed. Any
                // non-null value satisfies its Required attribute, so each choice command writes
                // "Yes".
                HasMadeSelection = "Yes";
                ClearPropertyError(nameof(HasMadeSelection));
            });
            VehicleLocationUnKnownCommand = new Command(() =>
            {
                IsVehicleLocationKnown = "false";
                ShowSuburbInformation = true;
                ClearPropertyError(nameof(IsVehicleLocationKnown));
            });
            VehicleLocationIsCorrectCommand = new Command(() =>
            {
                NeedsTowing = false;
                _isDrivable = true;
                ShowSuburbInformation = true;
                SuburbInfoBadgeNumber = "3";
                HasMadeSelection = "Yes";
                ShowAddLocationDetails = false;

                ClearPropertyError(nameof(SelectedRepairSuburb));
                ClearPropertyError(nameof(HasMadeSelection));
            });
            // An incorrect location means the vehicle must be towed from a new place, so the
            // free-text location details field is shown and NeedsTowing becomes true.
            VehicleLocationIsNotCorrectCommand = new Command(() =>
            {
                NeedsTowing = true;
                _isDrivable = false;
                IsVehicleLocationKnown = "true";
                ShowSuburbInformation = true;
                HasMadeSelection = "Yes";
                SuburbInfoBadgeNumber = "3";
                ShowAddLocationDetails = true;

                ClearPropertyError(nameof(SelectedRepairSuburb));
                ClearPropertyError(nameof(HasMadeSelection));
            });
            // Resets IsVehicleLocationKnown to empty so a location answer given under the towing
            // path does not carry over. The badge returns to "2".
            VehicleDoesNotNeedTowingCommand = new Command(() =>
            {
                NeedsTowing = false;
                _isDrivable = true;
                ShowSuburbInformation = true;
                SuburbInfoBadgeNumber = "2";

                IsVehicleLocationKnown = string.Empty;
                ClearPropertyError(nameof(SelectedRepairSuburb));

                HasMadeSelection = "Yes";
                ClearPropertyError(nameof(HasMadeSelection));
            });
            VehicleLocationKnownCommand = new Command(() =>
            {
                IsVehicleLocationKnown = "true";
                ShowSuburbInformation = true;
                SuburbInfoBadgeNumber = "3";
                ClearPropertyError(nameof(IsVehicleLocationKnown));
            });
            BackCommand = new AsyncCommand(GoBack);
            ContinueCommand = new AsyncCommand(Continue);
        }

        public ICommand CallCaltazo { get; set; }
        public ICommand VehicleNeedsTowingCommand { get; set; }
        public ICommand VehicleDoesNotNeedTowingCommand { get; set; }
        public ICommand VehicleLocationKnownCommand { get; set; }
        public ICommand VehicleLocationUnKnownCommand { get; set; }
        public ICommand VehicleLocationIsNotCorrectCommand { get; set; }
        public ICommand VehicleLocationIsCorrectCommand { get; set; }
        public ICommand BackCommand { get; set; }
        public ICommand ContinueCommand { get; set; }
        public ICommand SearchSuburbCommand { get; }

        /// <summary>
        /// Null until a choice command or an Initialize branch sets it. That lets validation flag a
        /// page where no option was picked.
        /// </summary>
        [Required(ErrorMessage = "Please select an option.")]
        public string HasMadeSelection
        {
            get => _hasMadeSelection;
            set => SetProperty(ref _hasMadeSelection, value);
        }

        public bool ShowAddLocationDetails
        {
            get => _showAddLocationDetails;
            set => SetProperty(ref _showAddLocationDetails, value);
        }

        public string HasMadeTowSelection
        {
            get => _hasMadeTowSelection;
            set => SetProperty(ref _hasMadeTowSelection, value);
        }

        public string SuburbInfoBadgeNumber
        {
            get => _suburbInfoBadgeNumber;
            set => SetProperty(ref _suburbInfoBadgeNumber, value);
        }

        [RequiredIf(nameof(ShowSuburbInformation), false, null, ErrorMessage = "Please select option.")]
        public bool ShowSuburbInformation
        {
            get => _showSuburbInformation;
            set => SetProperty(ref _showSuburbInformation, value);
        }

        /// <summary>
        /// The setter clears the error on every change, so the message goes away as soon as the
        /// user edits the text, even before validation runs again.
        /// </summary>
        [RequiredIf(nameof(NeedsTowing), true, null,
            ErrorMessage = "Please enter location details.")]
        public string LocationDetails
        {
            get => _locationDetails;
            set
            {
                SetProperty(ref _locationDetails, value);
                ClearPropertyError(nameof(LocationDetails));
            }
        }

        [Required(ErrorMessage = "Please select option.")]
        public GetVehicleAccidentClaimFlowAddress SelectedRepairSuburb
        {
            get => _selectedRepairSuburb;
            set
            {
                SetProperty(ref _selectedRepairSuburb, value);

                // Setting it to null leaves ShowOtherSuburb and OtherSelectedSuburb unchanged and
                // only clears the error.
                if (_selectedRepairSuburb != null)
                {
                    // Matches the sentinel entry that Initialize appends to RepairSuburbs. That
                    // entry has only a Description and no Code.
                    if (_selectedRepairSuburb.Description.Equals("Other"))
                    {
                        ShowOtherSuburb = true;
                    }
                    else
                    {
                        OtherSelectedSuburb = null;
                        ShowOtherSuburb = false;
                    }
                }

                ClearPropertyError(nameof(SelectedRepairSuburb));
            }
        }

        [RequiredIf(nameof(ShowOtherSuburb), true, null,
            ErrorMessage = "Please select option.")]
        public GetVehicleAccidentClaimFlowAddress OtherSelectedSuburb
        {
            get => _otherSelectedSuburb;
            set => SetProperty(ref _otherSelectedSuburb, value);
        }

        public bool ShowOtherSuburb
        {
            get => _showOtherSuburb;
            set => SetProperty(ref _showOtherSuburb, value);
        }

        public bool ShowDoesVehicleNeedToBeTowed
        {
            get => _showDoesVehicleNeedToBeTowed;
            set => SetProperty(ref _showDoesVehicleNeedToBeTowed, value);
        }

        public bool ShowAsAResultTextLocation
        {
            get => _showAsAResultTextLocation;
            set => SetProperty(ref _showAsAResultTextLocation, value);
        }

        /// <summary>
        /// Contains the first lookup risk's addresses followed by the "Other" entry. It is null
        /// when the lookup has no risks.
        /// </summary>
        public List<GetVehicleAccidentClaimFlowAddress> RepairSuburbs
        {
            get => _repairSuburbs;
            set => SetProperty(ref _repairSuburbs, value);
        }

        [RequiredIf(nameof(NeedsTowing), false, null, ErrorMessage = "Please select an option.")]
        public bool NeedsTowing
        {
            get => _needsTowing;
            set => SetProperty(ref _needsTowing, value);
        }

        [RequiredIf(nameof(NeedsTowing), true, null, ErrorMessage = "Please select an option.")]
        public string IsVehicleLocationKnown
        {
            get => _isVehicleLocationKnown;
            set
            {
                SetProperty(ref _isVehicleLocationKnown, value);
            }
        }

        public GetClaimFlowVehicleLocation VehicleLocation
        {
            get => _vehicleLocation;
            set => SetProperty(ref _vehicleLocation, value);
        }

        public bool ShowVehicleLocation
        {
            get => _showVehicleLocation;
            set => SetProperty(ref _showVehicleLocation, value);
        }

        public bool IsChangeLocationButtonVisible
        {
            get => _iSChangeLocationButtonVisible;
            set => SetProperty(ref _iSChangeLocationButtonVisible, value);
        }

        /// <summary>
        /// Runs when the page is opened. It decides between three layouts from the first
        /// VehicleLocation entry, or uses the default layout when there is none.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            // With no parameters or no "VIModel" entry, this is null. Continue then skips writing
            // metadata and forwards null.
            _vehicleIncident = parameters?.GetValue<VehicleAccidentClaimSubmitRequest>("VIModel");

            _analyticsService.LogVehicleIncidentEvent("vehicle_accident_vehicle_details_view", _vehicleIncident?.Risks?.FirstOrDefault()?.RiskKey,
                _vehicleIncident?.Risks?.FirstOrDefault()?.RiskCode, _vehicleIncident?.Risks?.FirstOrDefault()?.ProductCode, _vehicleIncident?.ClaimNumber,
                _vehicleIncident?.ClaimType, null);

            // ToList builds a new list, so appending "Other" does not change the service's lookup
            // data. Example: lookup addresses [A, B] give the list [A, B, Other].
            var repairSuburbs = _vehicleIncidentService.LookupResults.Risks.FirstOrDefault()?.Address.ToList();
            repairSuburbs?.Add(new GetVehicleAccidentClaimFlowAddress
            {
                Description = "Other"
            });
            RepairSuburbs = repairSuburbs;

            // These defaults apply before the branches, and the no-location fallback at the end
            // overrides them.
            ShowVehicleLocation = false;
            IsChangeLocationButtonVisible = false;

            if (_vehicleIncident != null && _vehicleIncident.VehicleLocation != null &&
                _vehicleIncident.VehicleLocation.Count >= 1)
            {
                var vehicleLocation = _vehicleIncident.VehicleLocation[0];

                // A location that is not delivered but has service provider text is shown as a
                // read-only result. Example: DeliveredFlag false and SpLocationText "Depot" take
                // this branch, set badge "1", and treat the question as answered.
                if (!vehicleLocation.DeliveredFlag && !string.IsNullOrWhiteSpace(vehicleLocation.SpLocationText))
                {
                    VehicleLocation = vehicleLocation;
                    ShowVehicleLocation = false;
                    IsChangeLocationButtonVisible = false;

                    HasMadeSelection = "Yes";
                    ShowSuburbInformation = true;
                    ShowDoesVehicleNeedToBeTowed = false;
                    ShowAsAResultTextLocation = true;
                    SuburbInfoBadgeNumber = "1";
                    _isDrivable = false;
                    return;
                }

                // A delivered vehicle shows its location without the change button, and the
                // drivable question counts as answered.
                if (vehicleLocation.DeliveredFlag)
                {
                    VehicleLocation = vehicleLocation;
                    ShowVehicleLocation = true;
                    ShowDoesVehicleNeedToBeTowed = false;
                    IsChangeLocationButtonVisible = false;
                    ShowSuburbInformation = true;
                    HasMadeSelection = "Yes";
                    ShowAsAResultTextLocation = true;
                    _isDrivable = false;
                    return;
                }

                // Reached only when DeliveredFlag is false and SpLocationText is blank. The
                // location is shown with a change button, and HasMadeSelection is not set, so the
                // user still has to choose.
                if (!vehicleLocation.DeliveredFlag)
                {
                    ShowDoesVehicleNeedToBeTowed = false;
                    VehicleLocation = vehicleLocation;
                    ShowVehicleLocation = true;
                    IsChangeLocationButtonVisible = true;
                    ShowAsAResultTextLocation = false;
                    _isDrivable = false;
                    return;
                }
            }

            // Reached when no incident or no location entry exists. The tow question is shown so
            // the user answers it through the commands.
            ShowAsAResultTextLocation = false;
            ShowVehicleLocation = false;
            ShowDoesVehicleNeedToBeTowed = true;
            IsChangeLocationButtonVisible = true;
            ShowSuburbInformation = true;
        }

        private async Task GoToSearchView()
        {
            // The callback returns true whether or not the result is a Suburb. A non-Suburb result
            // leaves OtherSelectedSuburb unchanged.
            await LookupsHelper.FindSuburb(_navigationService, arg =>

            {
                if (arg is Suburb suburb)
                {
                    // The search result becomes an address item so Continue can read its Code just
                    // like a list entry.
                    OtherSelectedSuburb = new GetVehicleAccidentClaimFlowAddress
                    {
                        Code = suburb.Code,
                        Description = suburb.DisplayName
                    };

                    ClearPropertyError(nameof(OtherSelectedSuburb));
                    return true;
                }

                return true;
            });
        }

        private async Task GoBack()
        {
            await _navigationService.GoBackAsync();
        }

        private async Task Continue()
        {
            // When validation fails, nothing is logged, written or navigated. The errors stay on
            // the bound properties.
            if (!ValidateProperties())
            {
                return;
            }

            _analyticsService.LogVehicleIncidentEvent("vehicle_accident_vehicle_details", _vehicleIncident?.Risks?.FirstOrDefault()?.RiskKey,
                _vehicleIncident?.Risks?.FirstOrDefault()?.RiskCode, _vehicleIncident?.Risks?.FirstOrDefault()?.ProductCode, _vehicleIncident?.ClaimNumber,
                _vehicleIncident?.ClaimType,
                new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("drivable", NeedsTowing ? "No - Not drivable" : "Yes - Drivable") });

            if (_vehicleIncident?.Risks != null)
            {
                // Only the first risk and its first metadata entry are updated. Any others on the
                // request are left as they were.
                var metaData = _vehicleIncident.Risks.FirstOrDefault().MetaData.FirstOrDefault();
                metaData.Drivable = _isDrivable;
                // Example: when NeedsTowing is true and LocationDetails is "Main St", "Main St" is
                // stored. When it is false, the fixed text "Vehicle is with client." is stored.
                metaData.VehicleLocation = NeedsTowing ? LocationDetails : "Vehicle is with client.";
                // A suburb from the search takes precedence. Otherwise the selected list entry's
                // code is used, or null when nothing was selected.
                metaData.RepairSuburbCode = OtherSelectedSuburb == null ? SelectedRepairSuburb?.Code : OtherSelectedSuburb?.Code;
            }

            var parameters = new NavigationParameters
            {
                {"VIModel", _vehicleIncident},
            };

            // The same request instance, now carrying the updated metadata, is passed under
            // "VIModel" so the next page can read it the same way Initialize does here.
            await _navigationService.NavigateAsync<VehicleIncidentContactPersonView>(parameters);
        }
    }
}
