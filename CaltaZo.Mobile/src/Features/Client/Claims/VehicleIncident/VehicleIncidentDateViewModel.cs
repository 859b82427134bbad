/*
 * Backs the step of a vehicle accident claim that collects the incident date, time and place, then
 * submits the claim and moves on to the usage details page. Initialize takes the selected risk and
 * claim type from the navigation parameters, logs a view event and asks the vehicle incident
 * service to load lookups for that risk. The place is either a street line plus a suburb picked on
 * the suburb search page, or a hand-typed address once the user picks the "can't find" entry
 * there. Continue runs ValidateProperties, builds a submit request, attaches the vehicle location
 * from the loaded lookups and submits it. On success it passes the request, now holding the claim
 * number, to the next page as "VIModel".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;
using CaltaZo.Mobile.Validation;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    /// <summary>
    /// Prism calls Initialize with the parameters from the page that navigated here, and this sets
    /// up the risk that the later commands and the submit request read.
    /// </summary>
    public class VehicleIncidentDateViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly VehicleIncidentService _vehicleIncidentService;
        private readonly IAnalyticsService _analyticsService;

        private DateTime _incidentDate = DateTime.Today;
        private TimeSpan _incidentTime;

        private string _streetAddress;
        private Suburb _suburb;
        private AddressManualCapture _addressManualCaptureModel;
        private bool _addressManualCapture;

        /// <summary>
        /// The date bounds are fixed when the view model is built: from 30 days before today up to
        /// today.
        /// </summary>
        private DateTime _minDate = DateTime.Today - TimeSpan.FromDays(30);
        private DateTime _maxDate = DateTime.Today;

        private RiskItem _selectedRisk;
        private string _claimType;
        private ICommand _callCaltazo;

        public VehicleIncidentDateViewModel(INavigationService navigationService, IPopupNavigation popupNavigation, VehicleIncidentService vehicleIncidentService, IAnalyticsService analyticsService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _vehicleIncidentService = vehicleIncidentService;
            _analyticsService = analyticsService;
            BackCommand = new AsyncCommand(GoBack);
            ContinueCommand = new AsyncCommand(Continue);
            SearchSuburbCommand = new AsyncCommand(GoToSearchView);
            CancelManualCaptureCommand = new Command(CancelManualCapture);
            AddressManualCaptureModel = new AddressManualCapture();
            // Defaults the time to noon. Because ValidateDate adds this time to the chosen date,
            // picking today before noon fails: at 09:00, today plus 12:00 lies after now, so
            // "Future date and time not allowed" shows until an earlier time is picked.
            IncidentTime = TimeSpan.FromHours(12);
        }

        /// <summary>
        ///     Navigation Logic / Navigates back to the previous page
        /// </summary>
        public ICommand BackCommand { get; set; }

        /// <summary>
        ///     Navigation Logic / Navigates to the next screen of the flow
        /// </summary>
        public ICommand ContinueCommand { get; set; }
        public ICommand SearchSuburbCommand { get; set; }
        public ICommand CancelManualCaptureCommand { get; set; }
        public ICommand CallCaltazo
        {
            get => _callCaltazo;
            set => SetProperty(ref _callCaltazo, value);
        }

        public AddressManualCapture AddressManualCaptureModel
        {
            get => _addressManualCaptureModel;
            set => SetProperty(ref _addressManualCaptureModel, value);
        }

        public bool AddressManualCapture
        {
            get => _addressManualCapture;
            set => SetProperty(ref _addressManualCapture, value);
        }

        public DateTime MaxDate
        {
            get => _maxDate;
            set => SetProperty(ref _maxDate, value);
        }

        public DateTime MinDate
        {
            get => _minDate;
            set => SetProperty(ref _minDate, value);
        }

        /// <summary>
        /// ValidateDate checks this date together with IncidentTime read from the same instance, so
        /// a change to either one alters the result.
        /// </summary>
        [Required(ErrorMessage = "Date is required")]
        [CustomValidation(typeof(VehicleIncidentDateViewModel), nameof(ValidateDate))]
        public DateTime IncidentDate
        {
            get => _incidentDate;
            set => SetProperty(ref _incidentDate, value);
        }

        [Required(ErrorMessage = "Time is required")]
        public TimeSpan IncidentTime
        {
            get => _incidentTime;
            set => SetProperty(ref _incidentTime, value);
        }

        /// <summary>
        /// Per its attribute arguments, this field and Suburb are required only while
        /// AddressManualCapture is false, that is, when the address is not typed by hand.
        /// </summary>
        [RequiredIf(nameof(AddressManualCapture), false, "Please enter a street address")]
        public string StreetAddress
        {
            get => _streetAddress;
            set => SetProperty(ref _streetAddress, value);
        }

        [RequiredIf(nameof(AddressManualCapture), false, "Please select a suburb")]
        public Suburb Suburb
        {
            get => _suburb;
            set => SetProperty(ref _suburb, value);
        }

        public async void Initialize(INavigationParameters parameters)
        {
            // With null parameters both lookups are skipped, so _selectedRisk stays null and the
            // claim type falls back to "ACC".
            _selectedRisk = parameters?.GetValue<RiskItem>("SelectedRisk");
            _claimType = parameters?.GetValue<string>("ClaimType") ?? "ACC";

            // The lambda reads _selectedRisk when the command runs, so the policy check uses the
            // risk set here at that moment.
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(true, _selectedRisk.PolicyKey.IsNamibianPolicy()));

            _analyticsService.TrackEvent("vehicle_accident_claim_details_view", new Dictionary<string, object>
            {
                {"flowname", "vehicle_accident"},
                {"feature", "claim"},
                {"policy_number", PolicyNumberHelper.SplitPolicyNumberAndRiskKey(_selectedRisk?.PolicyKey).policyNumber},
                {"risk_code", _selectedRisk?.RiskCode},
                {"risk_key", _selectedRisk?.PolicyKey},
                {"cause_code", "ACC"},
                {"type", _claimType},
                {"product", _selectedRisk?.ProductCode},
            });
            // The lookup request carries exactly one risk, built from the selected risk's code,
            // policy key and product code, with cause code "ACC".
            var vehicleAccidentClaimLookupsRequest = new VehicleAccidentClaimLookupsRequest()
            {
                CauseCode = "ACC",
                VehicleRisk = new List<VehicleAccidentFlowQueryRisk>()
                {
                    new VehicleAccidentFlowQueryRisk()
                    {
                        Code = _selectedRisk?.RiskCode,
                        Key = _selectedRisk?.PolicyKey,
                        CategoryCode = _selectedRisk?.ProductCode
                    }
                }
            };
            // Initialize is async void, so the page can show and Continue can run before the
            // lookups arrive; LookupResults may still be null at submit time. A failed load shows
            // the error page, as nothing awaits Initialize to catch it.
            try
            {
                await _vehicleIncidentService.SetLookups(vehicleAccidentClaimLookupsRequest);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to load vehicle accident claim lookups");
                await _navigationService.ShowErrorAsync(ex, "Claim");
            }
        }

        /// <summary>
        /// Returns to search-based entry. The values typed into AddressManualCaptureModel are kept,
        /// but Continue ignores them while this flag is false.
        /// </summary>
        private void CancelManualCapture()
        {
            AddressManualCapture = false;
        }

        private async Task GoToSearchView()
        {
            // The search page hands back the picked item. The sentinel name, matched exactly and
            // case-sensitively, switches to manual capture without touching Suburb, so a suburb
            // picked earlier stays and is still sent as IncidentSuburb. The callback returns true
            // for every item, including items that are not a Suburb.
            await _navigationService.FindSuburb(arg =>
            {
                if (arg is Suburb s)
                {
                    if (s.Name.Equals("Can't find your suburb?"))
                    {
                        AddressManualCapture = true;
                    }
                    else
                    {
                        Suburb = s;
                    }
                }

                return true;
            });
        }

        private async Task Continue()
        {
            if (ValidateProperties())
            {
                try
                {
                    // The finally block hides the loading indicator on every path, including the
                    // early return after an error status.
                    await ShowLoading();

                    // The request uses fixed codes "ACC", "GENERIC" and "INC". The time goes as
                    // the invariant "c" format, so noon becomes "12:00:00". For a manual address
                    // with only the street and city filled in, the location becomes "street,
                    // city".
                    var vehicleIncidentModel = new VehicleAccidentClaimSubmitRequest()
                    {
                        CauseCode = "ACC",
                        SetupCode = "GENERIC",
                        UpdateStatus = "INC",
                        IncidentDate = IncidentDate,
                        IncidentTime = IncidentTime.ToString("c"),
                        // An address typed by hand goes as one line, its empty parts left out.
                        IncidentLocation = AddressManualCapture
                            ? string.Join(", ", new[] { AddressManualCaptureModel.Building, AddressManualCaptureModel.StreetAddress, AddressManualCaptureModel.Suburb,
                                AddressManualCaptureModel.City, AddressManualCaptureModel.Province, AddressManualCaptureModel.PostalCode }.Where(part => !string.IsNullOrWhiteSpace(part)))
                            : StreetAddress,
                        IncidentSuburb = Suburb?.Code,

                        Risks = new List<VehicleAccidentRisk>()
                        {
                            new VehicleAccidentRisk()
                            {
                                // The risk repeats the selected risk's key, code and product code.
                                // Its CategoryCode is sent as an empty string, while the lookup
                                // request sent the product code in that field.
                                RiskKey = _selectedRisk?.PolicyKey,
                                RiskCode = _selectedRisk?.RiskCode,
                                ProductCode = _selectedRisk?.ProductCode,
                                CategoryCode = string.Empty
                            }
                        },
                        ClaimType = _claimType
                    };

                    // If the lookups have not arrived or failed to load, LookupResults is null and
                    // VehicleLocation is sent as null.
                    vehicleIncidentModel.VehicleLocation = _vehicleIncidentService.LookupResults?.VehicleLocation;
                    var claimResult = await _vehicleIncidentService.SubmitVehicleIncidentClaim(vehicleIncidentModel);
                    // Any ReturnStatus above zero counts as a failure. The server's message is
                    // shown, or a generic one if that message is empty, and the user stays on this
                    // page.
                    if (claimResult.ReturnStatus > 0)
                    {
                        await _navigationService.ShowErrorAsync("Claim", "Vehicle Claim", string.IsNullOrEmpty(claimResult.ReturnMessage) ? "Something went wrong, please try again" : claimResult.ReturnMessage);
                        return;
                    }

                    // The claim number is copied onto the request so the next page gets it inside
                    // "VIModel".
                    vehicleIncidentModel.ClaimNumber = claimResult.ClaimNumber;
                    vehicleIncidentModel.ClaimNumber = claimResult.ClaimNumber;
                    // This event fires only after a successful submit and adds the claim status
                    // and claim number to the fields of the view event.
                    _analyticsService.TrackEvent("vehicle_accident_claim_details", new Dictionary<string, object>
                    {
                        {"flowname", "vehicle_accident"},
                        {"feature", "claim"},
                        {"policy_number", PolicyNumberHelper.SplitPolicyNumberAndRiskKey(_selectedRisk?.PolicyKey).policyNumber},
                        {"risk_code", _selectedRisk?.RiskCode},
                        {"risk_key", _selectedRisk?.PolicyKey},
                        {"cause_code", "ACC"},
                        {"type", _claimType},
                        {"product", _selectedRisk?.ProductCode},
                        {"claimstatus", "INC"},
                        {"vehicle_accident_claim_number", vehicleIncidentModel.ClaimNumber},
                    });
                    var navigationParameters = new NavigationParameters
                    {
                        {"VIModel", vehicleIncidentModel}
                    };
                    // The whole request object travels on, so the later steps of the flow build on
                    // the same data.
                    await _navigationService.NavigateAsync<VehicleIncidentUsageDetailView>(navigationParameters);
                }
                catch (Exception ex)
                {
                    // Exceptions from the submit, the analytics call or the navigation all end up
                    // on the shared error page.
                    Log.Error(ex, "Failed to submit vehicle accident claim");
                    await _navigationService.ShowErrorAsync(ex, "Claim");
                }
                finally
                {
                    await HideLoading();
                }
            }
        }

        /// <summary>
        /// Static so that CustomValidation can call it. The value passes only if it is a DateTime
        /// whose date, plus the instance's IncidentTime, lies strictly before DateTime.Now. Any
        /// other value gets the future-date message.
        /// </summary>
        public static ValidationResult ValidateDate(object value, ValidationContext context)
        {
            // The time is read by reflection from the validated object's runtime type. A type
            // without IncidentTime fails with its own message instead of throwing.
            var timeProperty = context.ObjectType.GetRuntimeProperty(nameof(IncidentTime));
            if (timeProperty == null)
            {
                return new ValidationResult("Accident time not found.");
            }

            // Unboxes the property value, so the validated object must expose IncidentTime as a
            // TimeSpan.
            var incidentTime = (TimeSpan)timeProperty.GetValue(context.ObjectInstance);
            if (value is DateTime incidentDate && incidentDate.Date + incidentTime < DateTime.Now)
            {
                return ValidationResult.Success;
            }
            else
            {
                return new ValidationResult("Future date and time not allowed");
            }
        }

        private async Task GoBack()
        {
            await _navigationService.GoBackAsync();
        }
    }

    /// <summary>
    /// Holds the hand-typed address parts. Any part may be empty, and Continue joins the non-blank
    /// ones in this order, from building to postal code.
    /// </summary>
    public class AddressManualCapture
    {
        public string Building { get; set; }
        public string StreetAddress { get; set; }
        public string Suburb { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string PostalCode { get; set; }
    }
}
