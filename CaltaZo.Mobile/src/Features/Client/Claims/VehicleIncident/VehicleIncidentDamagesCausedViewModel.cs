/*
 * Runs the damage step of a vehicle accident claim, where the user picks no damage, partial damage
 * or all-round damage, and for partial damage toggles individual damage areas. Initialize must run
 * first: it loads the damage lookup from the shared VehicleIncidentService and takes the claim
 * request passed under "VIModel". The three option handlers keep exactly one flag true. Continue
 * validates, logs analytics, and turns the chosen option into damage codes. It writes those codes
 * into the claim request and passes the same request object on to the drivable step.
 */
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Helpers;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    public class VehicleIncidentDamagesCausedViewModel : BaseViewModel, IInitialize
    {
        private readonly VehicleIncidentService _vehicleIncidentService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Claim request received from the previous page; it is changed in place and forwarded,
        /// never recreated here.
        /// </summary>
        private VehicleAccidentClaimSubmitRequest _vehicleIncident;
        /// <summary>
        /// Holds "true" once any option handler runs, so the Required check fails until the user
        /// picks one of the three options.
        /// </summary>
        private string _hasMadeSelection;
        private bool _hasNoDamage;
        private bool _hasPartialDamage;
        private bool _hasAllRoundDamage;
        /// <summary>
        /// Stays null until the first toggle; holds lookup entries themselves, so their IsSelected
        /// flags match this list.
        /// </summary>
        private List<VehicleAccidentClaimFlowVehicleDamage> _damageCodes;
        /// <summary>
        /// Lookup entries with a blank ElementName, which SetDamageArea cannot reach by component
        /// name; they are toggled through AddRemoveDamageCommand instead.
        /// </summary>
        private List<VehicleAccidentClaimFlowVehicleDamage> _extraDamageCodes;

        [Required(ErrorMessage = "Please select an option.")]
        public string HasMadeSelection
        {
            get => _hasMadeSelection;
            set => SetProperty(ref _hasMadeSelection, value);
        }

        public bool HasNoDamage
        {
            get => _hasNoDamage;
            set => SetProperty(ref _hasNoDamage, value);
        }

        public bool HasPartialDamage
        {
            get => _hasPartialDamage;
            set => SetProperty(ref _hasPartialDamage, value);
        }

        public bool HasAllRoundDamage
        {
            get => _hasAllRoundDamage;
            set => SetProperty(ref _hasAllRoundDamage, value);
        }

        [CannotBeEmptyIf("HasPartialDamage", true, ErrorMessage = "Please select partial damage.")]
        public List<VehicleAccidentClaimFlowVehicleDamage> DamageCodes
        {
            get => _damageCodes;
            set => SetProperty(ref _damageCodes, value);
        }

        public List<VehicleAccidentClaimFlowVehicleDamage> ExtraDamageCodes
        {
            get => _extraDamageCodes;
            set => SetProperty(ref _extraDamageCodes, value);
        }

        public ICommand NoDamageCommand { get; }
        public ICommand PartialDamageCommand { get; }
        public ICommand AllRoundDamageCommand { get; }
        public ICommand CallOutCommand { get; }
        public ICommand ContinueCommand { get; }
        public ICommand BackCommand { get; }
        public ICommand SetDamageAreaCommand { get; }
        public ICommand AddRemoveDamageCommand { get; }
        /// <summary>
        /// Starts empty, so GetDamageFromComponent returns null until SetLookup replaces it.
        /// </summary>
        public List<VehicleAccidentClaimFlowVehicleDamage> DamagesLookup { get; set; } = new List<VehicleAccidentClaimFlowVehicleDamage>();

        public VehicleIncidentDamagesCausedViewModel(IPopupNavigation popupNavigation, VehicleIncidentService vehicleIncidentService, INavigationService navigationService, IAnalyticsService analyticsService) : base(popupNavigation)
        {
            _vehicleIncidentService = vehicleIncidentService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            NoDamageCommand = new Command(OnNoDamage);
            PartialDamageCommand = new Command(OnPartialDamage);
            AllRoundDamageCommand = new Command(OnAllRoundDamage);
            CallOutCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo());
            ContinueCommand = new AsyncCommand(OnContinue);
            BackCommand = new AsyncCommand(OnBack);
            SetDamageAreaCommand = new Command<string>(SetDamageArea);
            AddRemoveDamageCommand = new Command<VehicleAccidentClaimFlowVehicleDamage>(AddOrRemoveDamages);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Runs before the parameters are read; if the service has no lookup results,
            // DamagesLookup stays empty and ExtraDamageCodes stays null.
            SetLookup();
            // With null parameters the request stays null, the view event is logged with null
            // claim details, and Continue later stops before navigating.
            _vehicleIncident = parameters?.GetValue<VehicleAccidentClaimSubmitRequest>("VIModel");
            _analyticsService.LogVehicleIncidentEvent("vehicle_accident_damages_view",
                                              _vehicleIncident?.Risks.FirstOrDefault()?.RiskKey,
                                              _vehicleIncident?.Risks.FirstOrDefault()?.RiskCode,
                                              _vehicleIncident?.Risks.FirstOrDefault()?.ProductCode,
                                              _vehicleIncident?.ClaimNumber,
                                              _vehicleIncident?.ClaimType,
                                              null, "");
        }

        private void SetLookup()
        {
            var lookups = _vehicleIncidentService.LookupResults;
            if (lookups == null)
            {
                return;
            }
            DamagesLookup = lookups.VehicleDamages.ToList();
            // For example, a lookup of Bonnet, Roof and an entry with an empty ElementName yields
            // a one-item extra list.
            ExtraDamageCodes = new List<VehicleAccidentClaimFlowVehicleDamage>(lookups.VehicleDamages.Where(x => string.IsNullOrWhiteSpace(x.ElementName) == true).ToList());
        }

        private void AddOrRemoveDamages(VehicleAccidentClaimFlowVehicleDamage damage)
        {
            if (DamageCodes == null)
            {
                DamageCodes = new List<VehicleAccidentClaimFlowVehicleDamage>();
            }
            // The flag is flipped on the passed instance before the list lookup, so the view state
            // changes whether the entry is added or removed.
            damage.IsSelected = !damage.IsSelected;
            // Matches by Name and ElementName, not by reference, so a second tap on the same area
            // removes it: first tap adds Bonnet, second tap finds it and removes it.
            var removed = DamageCodes.FirstOrDefault(x => x.Name == damage.Name && x.ElementName == damage.ElementName);
            if (removed != null)
            {
                DamageCodes.Remove(removed);
                return;
            }
            // The partial damage error is cleared only on add; removing the last entry leaves it
            // to the next validation.
            ClearPropertyError(nameof(DamageCodes));
            DamageCodes.Add(damage);
        }

        private async Task OnContinue()
        {
            if (ValidateProperties())
            {
                // Logged before the request null check, so the event fires even when navigation is
                // skipped.
                _analyticsService.LogVehicleIncidentEvent("vehicle_accident_damages",
                                               _vehicleIncident?.Risks.FirstOrDefault()?.RiskKey,
                                               _vehicleIncident?.Risks.FirstOrDefault()?.RiskCode,
                                               _vehicleIncident?.Risks.FirstOrDefault()?.ProductCode,
                                               _vehicleIncident?.ClaimNumber,
                                               _vehicleIncident?.ClaimType,
                                               new List<KeyValuePair<string, object>>() { new KeyValuePair<string, object>("damage_type", SelectedDamageType()) }, "");
                var damageCodes = new List<VehicleAccidentDamageCode>();
                // Partial is checked first; because the option handlers keep one flag true, the
                // order matters only if the flags are set another way.
                if (HasPartialDamage == true)
                {
                    // Each selected area contributes its SummitCode, so two selected areas give
                    // two codes in the order they were toggled on.
                    damageCodes = DamageCodes.Select(item => new VehicleAccidentDamageCode
                    {
                        Code = item.SummitCode,
                    }).ToList();
                }
                else if (HasAllRoundDamage == true)
                {
                    damageCodes.Add(new VehicleAccidentDamageCode
                    {
                        Code = "ALL ROUND",
                    });
                }
                else if (HasNoDamage == true)
                {
                    damageCodes.Add(new VehicleAccidentDamageCode
                    {
                        Code = "OTHER",
                    });
                }
                if (_vehicleIncident == null)
                {
                    return;
                }
                // Replaces any codes stored by an earlier pass, so returning to this page and
                // continuing again overwrites the previous choice.
                _vehicleIncident.Risks.FirstOrDefault().MetaData.FirstOrDefault().DamageCode = damageCodes;
                NavigationParameters parameters = new NavigationParameters
                {
                    { "VIModel", _vehicleIncident }
                };
                await _navigationService.NavigateAsync<VehicleIncidentDrivableView>(parameters);
            }
        }

        /// <summary>
        /// Maps the active option to the analytics value, checking no damage first; it gives an
        /// empty string only when no flag is set, which validation normally prevents.
        /// </summary>
        private string SelectedDamageType()
        {
            if (HasNoDamage == true)
            {
                return "no_damage";
            }
            else if (HasPartialDamage == true)
            {
                return "partial_damage";
            }
            else if (HasAllRoundDamage == true)
            {
                return "damage_all_around";
            }
            return "";
        }

        /// <summary>
        /// Leaves the request untouched; nothing chosen on this page is written back.
        /// </summary>
        private async Task OnBack()
        {
            await _navigationService.GoBackAsync();
        }

        /// <summary>
        /// Each option handler sets all three flags so only one stays true, then marks the
        /// selection made and clears its validation error.
        /// </summary>
        private void OnAllRoundDamage()
        {
            HasNoDamage = false;
            HasPartialDamage = false;
            HasAllRoundDamage = true;
            HasMadeSelection = "true";
            ClearPropertyError(nameof(HasMadeSelection));
        }

        private void OnPartialDamage()
        {
            HasNoDamage = false;
            HasPartialDamage = true;
            HasAllRoundDamage = false;
            HasMadeSelection = "true";
            ClearPropertyError(nameof(HasMadeSelection));
        }

        private void OnNoDamage()
        {
            HasNoDamage = true;
            HasPartialDamage = false;
            HasAllRoundDamage = false;
            HasMadeSelection = "true";
            ClearPropertyError(nameof(HasMadeSelection));
        }

        /// <summary>
        /// The argument is a component name from the view, compared exactly against lookup
        /// ElementName values.
        /// </summary>
        private void SetDamageArea(string arg)
        {
            var damage = GetDamageFromComponent(arg);
            // GetDamageFromComponent returns null when no lookup entry has this element name, and
            // AddOrRemoveDamages reads the damage's IsSelected before any check, so a component
            // with no matching ElementName in DamagesLookup is ignored.
            if (damage == null)
            {
                return;
            }
            AddOrRemoveDamages(damage);
        }

        /// <summary>
        /// Returns the shared lookup instance, so toggling it changes IsSelected on the
        /// DamagesLookup entry itself; when names repeat, the first entry wins.
        /// </summary>
        private VehicleAccidentClaimFlowVehicleDamage GetDamageFromComponent(string component)
        {
            if (DamagesLookup == null || DamagesLookup.Count <= 0)
            {
                return null;
            }
            return DamagesLookup.FirstOrDefault(x => x.ElementName == component);
        }
    }
}
