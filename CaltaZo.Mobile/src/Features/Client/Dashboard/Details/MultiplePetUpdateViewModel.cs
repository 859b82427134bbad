/*
 * Lists a policyholder's pets that are not yet microchipped, lets the user enter microchip or
 * tattoo numbers, and submits them in one batch request. InitializeAsync loads the pets into Pets
 * and records the analytics navigation source and route. SubmitCommand then validates the pets and
 * sends them. Depending on the response status, it shows a warning, shows an error, or refreshes
 * policy data and navigates to a success page with the upcoming payment details. HandlePetError is
 * the single place both flows use to show error dialogs.
 */
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Notifications.Events;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Api.Policy.Pet;
using CaltaZo.Mobile.Services.Api.Policy.Pet.MultiplePetUpdate;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    /// <summary>
    /// Must be initialized through InitializeAsync before submitting, because the analytics fields
    /// and Pets are filled there.
    /// </summary>
    public class MultiplePetUpdateViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly IPetInformationService _petInformationService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly PolicyService _policyService;
        private readonly IEventAggregator _eventAggregator;
        private ObservableCollection<PetRisk> _pets;
        private bool _allMicrochipsEmpty;
        /// <summary>
        /// Captured once during initialization and reused by both analytics events, so an empty
        /// value means no source was recorded.
        /// </summary>
        private string _navigationSource;
        private string _navigationRoute;

        public MultiplePetUpdateViewModel(IPetInformationService petInformationService,
                                          INavigationService navigationService,
                                          IAnalyticsService analyticsService,
                                          PolicyService policyService,
                                          IEventAggregator eventAggregator,
                                          IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _petInformationService = petInformationService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _policyService = policyService;
            _eventAggregator = eventAggregator;
            Pets = new ObservableCollection<PetRisk>();
            // Bound to the view's submit action; SubmitPetUpdates decides for itself whether
            // anything is sent.
            SubmitCommand = new AsyncCommand(SubmitPetUpdates);
        }

        public ObservableCollection<PetRisk> Pets { get => _pets; set => SetProperty(ref _pets, value); }
        public bool AllMicrochipsEmpty { get => _allMicrochipsEmpty; set => SetProperty(ref _allMicrochipsEmpty, value); }
        public AsyncCommand SubmitCommand { get; }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            await ShowLoading();
            try
            {
                // The explicit cast throws if the injected analytics service is another type; that
                // exception is caught below and shown through HandlePetError.
                var combinedAnalyticsService = (CombinedAnalyticsService)_analyticsService;
                // A null or whitespace source is normalised to an empty string before it reaches
                // the analytics payload.
                _navigationSource = !string.IsNullOrWhiteSpace(combinedAnalyticsService.NavigationSource) ? combinedAnalyticsService.NavigationSource : "";
                _navigationRoute = combinedAnalyticsService.NavigationRoute;
                var microchipNumberResponse = await _petInformationService.GetMultiplePetDetails();
                // Any non-zero status counts as failure here, and the reference number from the
                // response is shown to the user.
                if (microchipNumberResponse.ReturnStatus != 0)
                {
                    await HandlePetError(referenceNumber: microchipNumberResponse.ReferenceNumber);
                    return;
                }
                // Pets that already have a microchip are excluded, so the page only offers pets
                // that still need a number.
                var pets = microchipNumberResponse.Risk.Where(x => x.Microchipped != MicrochippedType.PetMicrochipped).ToList();
                foreach (var pet in pets)
                {
                    Pets.Add(pet);
                }
                _analyticsService.TrackEvent("pet_update_open", new Dictionary<string, object>()
                        {
                            { "risk_code", "PET" },
                            { "customer_code", string.Join(",", GetPolicyNumbersFromPets()) },
                            { "risk_key", string.Join(",", pets.Select(x => x.Key)) },
                            { "microchipped_type", string.Join(",", pets.Select(x => x.Microchipped)) },
                            { "has_microchip", string.Join(",", pets.Select(x => x.Microchipped== MicrochippedType.PetMicrochipped)) },
                            { "source", _navigationSource },
                            { "route", _navigationRoute }
                        });
            }
            catch (Exception ex)
            {
                await HandlePetError(ex: ex);
            }
            finally
            {
                await HideLoading();
            }
        }

        /// <summary>
        /// Checks in priority order: an exception is logged and shown with its details, then a
        /// reference number produces a consultant-contact message, and otherwise a generic retry
        /// message is shown.
        /// </summary>
        private async Task HandlePetError(Exception ex = null, string referenceNumber = null)
        {
            if (ex is not null)
            {
                Log.Error(ex, "Could not Retrieve information for multiple pet update");
                await _navigationService.ShowErrorAsync(ex, "Pet microchip/tattoo update", "Pet microchip/tattoo update",
                    "Unable to update your pet's microchip/tattoo number. Please try again later.");
                return;
            }

            if (referenceNumber is not null)
            {
                await _navigationService.ShowErrorAsync("Pet microchip/tattoo update", "Pet microchip/tattoo update",
                    "An Caltazo consultant will contact you shortly. Your reference number is: " + referenceNumber);
                return;
            }

            await _navigationService.ShowErrorAsync("Pet microchip/tattoo update", "Pet microchip/tattoo update",
                "Unable to update your pet's microchip/tattoo number. Please try again later.");
        }

        private async Task SubmitPetUpdates()
        {
            var validPetRiskEntities = true;
            // The loop does not stop at the first failure, so ValidateProperties runs on every pet
            // rather than only up to the first invalid one.
            foreach (var pet in Pets)
            {
                if (!pet.ValidateProperties())
                    validPetRiskEntities = false;
            }
            // Stored in a bindable property so the view can react. If Pets is empty, All returns
            // true and nothing is submitted.
            AllMicrochipsEmpty = Pets.All(p => string.IsNullOrEmpty(p.Microchip));
            // Submission needs every pet to be valid and at least one pet to have a number
            // entered.
            if (validPetRiskEntities && !AllMicrochipsEmpty)
            {
                await ShowLoading();
                try
                {
                    var multiplePetUpdateResponse = await _petInformationService.UpdateMultiplePets(new MultiplePetUpdateRequest()
                    {
                        Pets = Pets.ToList()
                    });
                    // Status 2 means manual handling. The warning includes the reference number
                    // only when one was returned, and Done returns to the root page.
                    if (multiplePetUpdateResponse.ReturnStatus == 2)
                    {
                        var message = string.IsNullOrEmpty(multiplePetUpdateResponse.ReferenceNumber)
                                      ? "An CaltaZo consultant will contact you shortly."
                                      : $"An CaltaZo consultant will contact you shortly. Your reference number is: {multiplePetUpdateResponse.ReferenceNumber}";

                        await _navigationService.NavigateAsync<WarningView>(new NavigationParameters()
                        {
                            { "Heading", "Edit Microchip/tattoo number" },
                            { "Message",  message},
                            { "OnContinue", new Func<INavigationService, Task>(async (navService) => await navService.GoBackToRootAsync()) },
                            { "ContinueButtonText", "DONE" }
                        });
                        return;
                    }
                    // Status 1 shows the generic error, and any other status falls through to the
                    // success path.
                    if (multiplePetUpdateResponse.ReturnStatus == 1)
                    {
                        await HandlePetError();
                        return;
                    }
                    _analyticsService.TrackEvent("microchip_edit_update_success", new Dictionary<string, object>()
                        {
                            { "risk_code", "PET" },
                            { "customer_code", GetPolicyNumbersFromPets() },
                            { "risk_key", string.Join(",", Pets.Where(p => !string.IsNullOrEmpty(p.Microchip)).Select(x => x.Key)) },
                            { "microchip_number", string.Join(",", Pets.Select(x => x.Microchip)) },
                            { "risk_key_recalc", string.Join(",", Pets.Where(x => !string.IsNullOrEmpty(x.Microchip) && (x.Microchipped==MicrochippedType.PetV2NoMicrochip || x.Microchipped == MicrochippedType.PetV2AddMicrochipLater))
                                .Select(r => r.Key)) },
                            { "microchip_number_change", Pets.Any(x => !string.IsNullOrEmpty(x.Microchip)) },
                            { "source", _navigationSource },
                            { "route", _navigationRoute }
                        });
                    // Policy data is refreshed before the notifications event is published, so
                    // subscribers see the updated policy.
                    await _policyService.RefreshPolicyInformation();
                    _eventAggregator.GetEvent<UpdateUserNotificationsEvent>().Publish();
                    // Payment details are requested only for the first pet's risk key.
                    var paymentInfo = await _petInformationService.GetUpcomingCollectionDetails(new GetPetUpcomingCollectionRequest
                    {
                        RiskKey = Pets.FirstOrDefault()?.Key,
                    });
                    // A null result shows the error dialog, but execution continues. The success
                    // page is still opened, with the payment values passed as null through the
                    // null-conditional operators.
                    if (paymentInfo is null)
                    {
                        await HandlePetError();
                    }
                    await _navigationService.NavigateAsync<PremiumReRateSuccessView>(new NavigationParameters()
                    {
                         {"PageTitle", "Update microchip/tattoo number" },
                         {"Heading", "Success!"},
                         {"Message", AppSettings.PetRiskCopy.PetMicrochipSuccessMessage},
                         {"HasNavigationBar", true},
                         {"NextPolicyPayments", paymentInfo?.NextPolicyPayments},
                         {"OTNumberMessage", $"Important dates and payments ({Pets.FirstOrDefault()?.Key.Split('/')[0]}):"},
                         {"OUTBonusDate", paymentInfo?.OutbonusDate?.ToString("dd MMM yyyy") },
                         {"OUTBonusValue", paymentInfo?.OutbonusAmount},
                         {"UnderWritingMessage", AppSettings.PetRiskCopy.PetMicroChipSuccessUnderWriting},
                         {"ContinueButtonText", "DONE" }
                    });
                    paymentInfo = null;
                }
                catch (Exception ex)
                {
                    await HandlePetError(ex);
                }
                finally
                {
                    await HideLoading();
                }
            }
        }

        /// <summary>
        /// Returns the part before the first slash of each non-empty key, comma-joined. For
        /// example, keys "P1/01", "P2/07" and "X" give "P1,P2,", because a key without a slash adds
        /// an empty entry.
        /// </summary>
        private string GetPolicyNumbersFromPets()
        {
            return string.Join(",", Pets
                .Where(p => !string.IsNullOrEmpty(p.Key))
                .Select(x =>
                 {
                     var parts = x.Key.Split('/');
                     // Requiring more than one part makes a slash-less key yield an empty string
                     // rather than the whole key.
                     return parts.Length > 1 ? parts[0] : string.Empty;
                 }));
        }
    }
}
