/*
 * Backs a page for changing a pet's name and microchip or tattoo number on one policy risk.
 * Initialize must run before the command: it reads the navigation parameters, keeps the starting
 * name and number as a baseline, works out whether a number is required, and logs a page event.
 * The command validates, sends the update, then branches on the returned status to a warning page,
 * an error page or, for any other status, a refresh, a notifications event, the caller's callback
 * and either a success page or a plain back navigation.
 */
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Notifications.Events;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Api.Policy.Pet;
using CaltaZo.Mobile.Validation;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    public class UpdatePetDetailsViewModel : BaseViewModel, IInitialize
    {
        public ICommand UpdatePetDetailsCommand { get; }
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly PolicyService _policyService;
        private readonly IPetInformationService _petInformationService;
        /// <summary>
        /// Supplied by the caller under "OnPetDetailsUpdated"; may be null, and is awaited only
        /// after a successful update.
        /// </summary>
        private Func<Task> _onPetDetailsUpdated;
        private string _microchipNumber;
        private string _petName;
        private string _riskHeading;
        private string _policyNumber;
        private string _riskKey;
        private MicrochippedType? _microchippedType;
        private bool _microchipUpdateable;
        private bool _microchipNumberRequired;
        private bool _isPetCheckerProduct;
        private readonly CombinedAnalyticsService _combinedAnalyticsService;
        /// <summary>
        /// Both baselines are set once in Initialize and read in UpdatePetDetails, for the
        /// analytics "updated" flags and to decide whether the success page is shown.
        /// </summary>
        private string _oldPetNameUsedForAnalytics;
        private string _oldMicrochipNumberUsedForAnalytics;
        private readonly IEventAggregator _eventAggregator;

        public UpdatePetDetailsViewModel(
            PolicyService policyService,
            IPetInformationService petInformationService,
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IEventAggregator eventAggregator) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _eventAggregator = eventAggregator;
            _policyService = policyService;
            _petInformationService = petInformationService;
            
            // Stays null unless the injected analytics service is a CombinedAnalyticsService;
            // Initialize and SetCombinedAnalytics both read the route through this field.
            if (_analyticsService is CombinedAnalyticsService)
                _combinedAnalyticsService = (CombinedAnalyticsService)_analyticsService;
            
            // The command runs UpdatePetDetails, which catches its own exceptions and shows them
            // as an error page.
            UpdatePetDetailsCommand = new AsyncCommand(UpdatePetDetails);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Update pet microchip number Screen", "Risks");
            RiskHeading = parameters.GetValue<string>("RiskHeading");

            // The values passed in are kept as the baseline for the "updated" flags in analytics
            // and for choosing the success page. The microchip number is null for a pet with no
            // chip yet; the pet name must not be null, since it is later compared with Equals.
            this._oldMicrochipNumberUsedForAnalytics = MicrochipNumber = parameters.GetValue<string>("MicrochipNumber");
            // A chained assignment stores the parameter value itself in the baseline, not the
            // getter result, so the microchip baseline keeps its original letter case while
            // MicrochipNumber reads back upper-cased.
            this._oldPetNameUsedForAnalytics = PetName = parameters.GetValue<string>("PetName");
            this._microchippedType=parameters.GetValue<MicrochippedType?>("Microchipped");
            MicrochipEditable = parameters.GetValue<bool>("MicrochipEditable");
            IsPetCheckerProduct = parameters.GetValue<bool>("IsPetCheckersProduct");


            // Example: a PetV1AddMicrochipReminder risk that is not a pet checker product makes
            // the number required; every other combination leaves it optional.
            this.MicrochipNumberRequired = (_microchippedType == MicrochippedType.PetV1AddMicrochipReminder) &&
                                           !this.IsPetCheckerProduct;
            _policyNumber = parameters.GetValue<string>("PolicyNumber");
            _riskKey = parameters.GetValue<string>("RiskKey");
            var riskCode = parameters.GetValue<string>("RiskCode");
            _onPetDetailsUpdated = parameters.GetValue<Func<Task>>("OnPetDetailsUpdated");

            // "risk_key" joins policy number and risk key with a slash, so "P1" and "R2" give
            // "P1/R2"; "route" is whatever SetCombinedAnalytics last stored.
            _analyticsService.TrackEvent("update_pet_details_page", new Dictionary<string, object>
            {
                { "risk_code", riskCode },
                { "customer_code", _policyNumber },
                { "risk_key", _policyNumber + "/" + _riskKey },
                { "microchipped_type", _microchippedType },
                { "microchip_editable", MicrochipEditable },
                { "has_microchip", _microchippedType == MicrochippedType.PetMicrochipped },
                { "source", "risk_detail_card" },
                { "route", _combinedAnalyticsService.NavigationRoute }
            });
        }

        public void SetCombinedAnalytics(string value)
        {
            _combinedAnalyticsService.NavigationRoute = value;
        }

        /// <summary>
        /// The required check applies only while MicrochipNumberRequired is true; the alphanumeric
        /// check applies to any entered value.
        /// </summary>
        [RequiredIf(nameof(MicrochipNumberRequired), true, ErrorMessage = "A microchip number is required.")]
        [AlphaNumeric(ErrorMessage = "Microchip number must be alpha-numeric")]
        public string MicrochipNumber
        {
            // Upper-cases on read, so "abc12" reaches validation, the request and analytics as
            // "ABC12"; null stays null.
            get => _microchipNumber?.ToUpper();
            set
            {               
                SetProperty(ref _microchipNumber, value);
                // Clearing on every set removes a stale error message as soon as the user edits
                // the field.
                ClearPropertyError("MicrochipNumber");
            }
        }

        /// <summary>
        /// Allows at most 25 characters made only of letters, whitespace and hyphens, so digits or
        /// apostrophes fail; DataAnnotations treats null or empty as valid for both attributes.
        /// </summary>
        [StringLength(25, ErrorMessage = "This field must be less than 25 characters.")]
        [RegularExpression(@"^[a-zA-Z-\s]{1,}$", ErrorMessage = "This field is only allowed to contain letters, spaces and hyphens.")]
        public string PetName
        {
            get => _petName;
            set => SetProperty(ref _petName, value);
        }

        public string RiskHeading
        {
            get => _riskHeading;
            set => SetProperty(ref _riskHeading, value);
        }

        public bool MicrochipEditable
        {
            get => _microchipUpdateable;
            set => SetProperty(ref _microchipUpdateable, value);
        }
        public bool MicrochipNumberRequired
        {
            get => _microchipNumberRequired;
            set => SetProperty(ref _microchipNumberRequired, value);
        }
        public bool IsPetCheckerProduct
        {
            get => _isPetCheckerProduct;
            set => SetProperty(ref _isPetCheckerProduct, value);
        }

        private async Task UpdatePetDetails()
        {
            try
            {
                // This early return still passes through finally, so HideLoading runs even though
                // ShowLoading was never called.
                if (!ValidateProperties())
                    return;

                await ShowLoading("Updating pet details...");

                // The request carries the upper-cased microchip number alongside the name as
                // typed.
                var responseStatus = await _petInformationService.UpdatePetDetails(_policyNumber, _riskKey, new UpdatePetRequest(this.MicrochipNumber, PetName));

                // Status 2 sends the user to a warning page; the reference number is appended only
                // when the response has a non-empty one.
                if (responseStatus.ReturnStatus == 2)
                {
                    var message = string.IsNullOrEmpty(responseStatus.ReferenceNumber)? 
                        "An CaltaZo consultant will contact you shortly." : 
                        "An CaltaZo consultant will contact you shortly. Your reference number is: " + responseStatus.ReferenceNumber ;
                       
                    await _navigationService.NavigateAsync<WarningView>(
                        new NavigationParameters
                        {
                            {"Heading", "Edit Microchip/tattoo number" },
                            {"Message",  message},
                            {"OnContinue", new Func<INavigationService, Task>(async navService => 
                            {
                                // Continue returns to the navigation root rather than to this
                                // page.
                                await navService.GoBackToRootAsync();
                            })},
                            {"ContinueButtonText",  "DONE"}
                        });
                }
                else if (responseStatus.ReturnStatus == 1)
                {
                    // Status 1 shows an error page with PageBehaviour.Pop and skips the refresh,
                    // the event and the callback.
                    await _navigationService.ShowErrorAsync("Pet microchip/tattoo update",
                        "Pet microchip/tattoo update",
                        $"Unable to update your pet's microchip/tattoo number. Please try again later.", PageBehaviour.Pop);
                }
                else
                {
                    // Every status other than 1 or 2 is handled as a success.
                    var riskKey = _policyNumber + "/" + _riskKey;
                    _analyticsService.TrackEvent("update_pet_details", new Dictionary<string, object>()
                    {
                        { "Pet Name" , PetName },
                        { "Microchip Number" , MicrochipNumber },
                        { "pet_name_updated", !_oldPetNameUsedForAnalytics.Equals(this.PetName)},
                        { "Microchip number updated", !string.Equals(_oldMicrochipNumberUsedForAnalytics, this.MicrochipNumber)},
                        { "microchipped_type", _microchippedType},
                        { "risk_key", riskKey},
                        { "risk_key_recalc",  !string.IsNullOrEmpty(this.MicrochipNumber) &&
                                              (_microchippedType == MicrochippedType.PetV2NoMicrochip ||
                                               _microchippedType == MicrochippedType.PetV2AddMicrochipLater)  
                            ? riskKey
                            : string.Empty}
                    });

                    // Policy data is refreshed before the notifications event is published and
                    // before the caller's callback runs.
                    await _policyService.RefreshPolicyInformation();

                    _eventAggregator.GetEvent<UpdateUserNotificationsEvent>().Publish();

                    if (_onPetDetailsUpdated != null)
                        await _onPetDetailsUpdated();

                    // Only a changed number fetches collection details and opens the success page;
                    // a change to the name alone just navigates back.
                    if(!string.Equals(_oldMicrochipNumberUsedForAnalytics, this.MicrochipNumber))
                    {
                        GetPetUpcomingCollectionResponse upcomingCollectionResponse =
                            await _petInformationService.GetUpcomingCollectionDetails(
                                new GetPetUpcomingCollectionRequest() { RiskKey = riskKey });
                        // After HandlePetError the success page still opens, and the
                        // null-conditional reads below pass null for the payment and bonus values.
                        if (upcomingCollectionResponse == null)
                        {
                            await PetServiceHelper.HandlePetError(_navigationService, null, null);
                        }
                        await _navigationService.NavigateAsync<PremiumReRateSuccessView>(new NavigationParameters
                        {
                            { "PageTitle", "Update microchip/tattoo number" },
                            { "Heading", "Success!" },
                            {"Message",  AppSettings.PetRiskCopy.PetMicrochipSuccessMessage},
                            { "HasNavigationBar", true },
                            { "NextPolicyPayments", upcomingCollectionResponse?.NextPolicyPayments },
                            { "OTNumberMessage", $"Important dates and payments ({_policyNumber}):" },
                            { "OUTBonusDate", upcomingCollectionResponse?.OutbonusDate?.ToString("dd MMM yyyy") },
                            { "OUTBonusValue", upcomingCollectionResponse?.OutbonusAmount },
                            { "UnderWritingMessage", AppSettings.PetRiskCopy.PetMicroChipSuccessUnderWriting },
                            { "ContinueButtonText",  "DONE"}
                        });
                    }
                    else
                    {
                        await _navigationService.GoBackAsync();
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from navigation or the callback, ends on a generic
                // error page titled "Error".
                await _navigationService.ShowErrorAsync(e, "Error");
            }
            finally
            {
                // Runs on every exit path, so the loading indicator is hidden after success,
                // failure or early return.
                await HideLoading();
            }
        }
    }
}
