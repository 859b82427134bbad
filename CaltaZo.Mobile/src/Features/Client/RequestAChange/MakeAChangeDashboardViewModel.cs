/*
 * Backs the make-a-change dashboard, which splits change options between a profile tab and a
 * policy tab and routes each tile to its screen. Initialize reads the client name from the
 * navigation parameters and sets vehicle and pet tile visibility from the policy service.
 * OnNavigatedTo copies the current route and source from the analytics service. Each tile handler
 * records an analytics event with its type, tab location, route and source, then opens its screen.
 * Tab taps record an event and flip IsProfileSelected.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Settings;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Features.Client.ContactDetails;
using CaltaZo.Mobile.Features.Security;
using CaltaZo.Mobile.Features.Client.Banking;
using CaltaZo.Mobile.Features.Client.Dashboard.Details;
using CaltaZo.Mobile.Features.Client.Documents;
using CaltaZo.Mobile.Features.Client.ContactMe;

namespace CaltaZo.Mobile.Features.Client.RequestAChange
{
    public class MakeAChangeDashboardViewModel : BaseViewModel, IInitialize, INavigatedAware
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly INavigationService _navigationService;
        private readonly ILocalAppSettings _appSettings;
        private readonly IPageDialogService _pageDialogService;
        private readonly PolicyService _policyService;
        private string _clientName;
        private bool _hasVehicleRisk;
        private bool _hasPetRisk;
        private string _navigationRoute;
        private string _navigationSource;

        /// <summary>
        /// These command properties are expression-bodied, so every read returns a new command
        /// instance.
        /// </summary>
        public ICommand ProfileCommand => new Command(ProfileTapped);
        public ICommand PolicyCommand => new Command(PolicyTapped);
        public AsyncCommand ChangeContactDetailsCommand => new AsyncCommand(ChangeContactDetails);
        public AsyncCommand ChangeUsernameCommand => new AsyncCommand(ChangeUsername);
        public AsyncCommand ChangePasswordCommand => new AsyncCommand(ChangePassword);
        public AsyncCommand ChangeBankingDetailsCommand => new AsyncCommand(ChangeBankingDetails);
        public AsyncCommand RequestACallCommand => new AsyncCommand(RequestACall);
        public AsyncCommand ChangeVehicleDetailsCommand => new AsyncCommand(ChangeVehicleDetails);
        public AsyncCommand GetADocumentCommand => new AsyncCommand(GetADocument);
        public AsyncCommand UpdatePetChipCommand => new AsyncCommand(UpdatePetChip);
        public VehicleInformation Information { get; set; }


        public bool HasVehicleRisk
        {
            get => _hasVehicleRisk;
            set => SetProperty(ref _hasVehicleRisk, value);
        }

        public bool HasPetRisk
        {
            get => _hasPetRisk;
            set => SetProperty(ref _hasPetRisk, value);
        }

        /// <summary>
        /// Starts true, so the profile tab is selected unless Initialize switches to the policy
        /// tab.
        /// </summary>
        private bool _isProfileSelected = true;

        public bool IsProfileSelected
        {
            get => _isProfileSelected;
            set => SetProperty(ref _isProfileSelected, value);
        }

        public string ClientName
        {
            get => _clientName;
            set => SetProperty(ref _clientName, value);
        }
        public MakeAChangeDashboardViewModel(IAnalyticsService analyticsService,
                                               INavigationService navigationService,
                                               ILocalAppSettings appSettings,
                                               PolicyService policyService,
                                               IPopupNavigation popupNavigation,
                                               IPageDialogService pageDialogService) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _navigationService = navigationService;
            _appSettings = appSettings;
            _pageDialogService = pageDialogService;
            _policyService = policyService;
            
        }

        public void Initialize(INavigationParameters parameters)
        {
            // A null parameters object leaves ClientName null instead of throwing.
            ClientName = parameters?.GetValue<string>("ClientName");
            // Vehicle tiles show only when the policy service lists at least one vehicle risk.
            HasVehicleRisk = _policyService.VehicleRisks.Any();
            HasPetRisk = _policyService.ContainsPetPolicy;

            // When the previous view is VehicleDetailsView, the policy tab opens and the pet tile
            // is hidden. Prism calls Initialize before OnNavigatedTo, so the policy_changes event
            // logged here uses route and source values not yet set for this visit.
            if (_navigationService.GetPreviousView().Equals(nameof(VehicleDetailsView)))
            {
                PolicyCommand.Execute(null);
                HasPetRisk = false;
            }
        }

        private async Task UpdatePetChip()
        {
            // Route and source come from the most recent OnNavigatedTo, so they are null on an
            // instance that has not yet been navigated to.
            _analyticsService.TrackEvent("change_tile_click", new Dictionary<string, object>
            {
                { "type", "update_pet_microchip" },
                { "location", "policy_changes" },
                { "route", _navigationRoute },
                { "source", _navigationSource }
            });

            var param = new NavigationParameters {
                        { "NavigationRoute", "make_a_change_page" }
            };
            await _navigationService.NavigateAsync<MultiplePetUpdateView>(param);
        }

        private async Task GetADocument()
        {
            _analyticsService.TrackEvent("change_tile_click", new Dictionary<string, object>
            {
                { "type", "get_document" },
                { "location", "policy_changes" },
                { "route", _navigationRoute },
                { "source", _navigationSource }
            });

            var param = new NavigationParameters {
                        { "NavigationRoute", "make_a_change_page" }
            };
            await _navigationService.NavigateAsync<RequestDocumentsView>(param);
        }

        private async Task ChangeVehicleDetails()
        {
            _analyticsService.TrackEvent("change_tile_click", new Dictionary<string, object>
            {
                { "type", "update_vehicle_details" },
                { "location", "policy_changes" },
                { "route", _navigationRoute },
                { "source", _navigationSource }
            });

            // Passes the policy service's current vehicle risk list together with the route
            // marker.
            var param = new NavigationParameters {
                        { "VehicleRisks", _policyService.VehicleRisks },
                        { "NavigationRoute", "make_a_change_page" }
            };
            await _navigationService.NavigateAsync<Dashboard.Details.UpdateVehicleDetailsView>(param);
        }

        private async Task ChangeContactDetails()
        {
            _analyticsService.TrackEvent("change_tile_click", new Dictionary<string, object>
            {
                { "type", "change_contact_details" },
                { "location", "profile_changes" },
                { "route", _navigationRoute },
                { "source", _navigationSource }
            });
            // Clients go to the embedded contact details view, with null parameters and true as
            // the second argument. Other users get the native edit screen with the route
            // parameter.
            if (_appSettings.IsClient)
            {
                await _navigationService.NavigateAsync<EmbeddedContactDetailsView>(null, true);
            }
            else
            {
                var param = new NavigationParameters {
                        { "NavigationRoute", "make_a_change_page" }
                    };
                await _navigationService.NavigateAsync<EditContactDetailsView>(param);
            }
        }

        private async Task ChangeUsername()
        {
            _analyticsService.TrackEvent("change_tile_click", new Dictionary<string, object>
            {
                { "type", "change_username" },
                { "location", "profile_changes" },
                { "route", _navigationRoute },
                { "source", _navigationSource }
            });
            var param = new NavigationParameters {
                        { "NavigationRoute", "make_a_change_page" }
            };
            await _navigationService.NavigateAsync<ResetUserNameView>();

        }

        private async Task ChangePassword()
        {
            _analyticsService.TrackEvent("change_tile_click", new Dictionary<string, object>
            {
                { "type", "change_password" },
                { "location", "profile_changes" },
                { "route", _navigationRoute },
                { "source", _navigationSource }
            });

            var param = new NavigationParameters {
                        { "NavigationRoute", "make_a_change_page" }
            };
            await _navigationService.NavigateAsync<ResetPasswordView>();
        }

        private async Task ChangeBankingDetails()
        {
            _analyticsService.TrackEvent("change_tile_click", new Dictionary<string, object>
            {
                { "type", "change_banking_details" },
                { "location", "profile_changes" },
                { "route", _navigationRoute },
                { "source", _navigationSource }
            });

            var np = new NavigationParameters {
                        { "NavigationRoute", "make_a_change_page" }
            };
            // The loading indicator spans the navigation and is hidden only after NavigateAsync
            // completes.
            await ShowLoading("Loading...");
            await _navigationService.NavigateAsync<BankingDetailsView>(np);
            await HideLoading();
        }

        private async Task RequestACall()
        {
            // Uses a separate event name and carries NavigationRoute inside the event data, unlike
            // the change_tile_click events.
            _analyticsService.TrackEvent("request_a_call_open", new Dictionary<string, object>
            {
                { "location", "make_a_change_page" },
                { "source", _navigationSource },
                { "route", _navigationRoute },
                { "NavigationRoute", "request_a_call" }
            });

            var param = new NavigationParameters {
                        { "NavigationRoute", "request_a_call" }
                    };
            // Sends request_a_call as NavigationRoute, not the make_a_change_page value the other
            // tiles pass.
            await _navigationService.NavigateAsync<RequestAChangeView>(param);
        }

        private void PolicyTapped()
        {
            _analyticsService.TrackEvent("policy_changes", new Dictionary<string, object>
            {
                { "location", "make_a_change_page" },
                { "route", _navigationRoute },
                { "source", _navigationSource }
            });
            // Only logs and clears the flag; the visible tab follows the bound IsProfileSelected.
            IsProfileSelected = false;
        }

        private void ProfileTapped()
        {
            _analyticsService.TrackEvent("profile_changes", new Dictionary<string, object>
            {
                { "location", "make_a_change_page" },
                { "route", _navigationRoute },
                { "source", _navigationSource }
            });
            IsProfileSelected = true;
        }
        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Requires the injected analytics service to be a CombinedAnalyticsService; the direct
            // cast throws for any other type.
            var service = (CombinedAnalyticsService)_analyticsService;
            // The route is overwritten on every arrival, but the source only when it is non-blank.
            // For example, a visit with source X followed by one with a blank source keeps X in
            // later events.
            _navigationRoute = service.NavigationRoute;
            if(!string.IsNullOrWhiteSpace(service?.NavigationSource))
            {
                _navigationSource = service.NavigationSource;
            }

            // Logged on each arrival, including returns from the child screens this dashboard
            // opens.
            _analyticsService.TrackEvent("MakeAChangeDashboardView", new Dictionary<string, object>
            {
                { "route", _navigationRoute },
                { "source", _navigationSource }
            });
        }
    }
}
