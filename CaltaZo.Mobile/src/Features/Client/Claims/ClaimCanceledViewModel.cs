/*
 * Backs the screen shown after a pet claim is canceled. On initialization it records a completion
 * analytics event with the claim capture service's shared parameters, then loads client working
 * hours, with a loading indicator shown around the work. A failure in that step opens an error
 * page that pops. The done command returns to the navigation root and only then clears the shared
 * claim capture object.
 */
using CaltaZo.Mobile.Services.Api.Messages;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ClaimCapture;
using CaltaZo.Mobile.Services.Api.WorkingHours;
using CaltaZo.Mobile.Helpers;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Claims
{
    public class ClaimCanceledViewModel : BaseViewModel, IInitialize
    {
        private string _phoneNumber = AppSettings.TelephoneNumbers.PhoneClientCare;
        private List<WorkingHours> _workingHours;
        private readonly IWorkingHoursService _workingHoursService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly PetClaimsCaptureService _petClaimsCaptureService;
        public ICommand CallCaltazo { get; }
        public ICommand DoneCommand { get; }
        public string PhoneNumber { get => _phoneNumber; set => SetProperty(ref _phoneNumber, value); }
        public List<WorkingHours> WorkingHours { get => _workingHours; set => SetProperty(ref _workingHours, value); }
        public ClaimCanceledViewModel(IPopupNavigation popupNavigation, IWorkingHoursService workingHoursService, INavigationService navigationService, IAnalyticsService analyticsService, PetClaimsCaptureService petClaimsCaptureService) : base(popupNavigation)
        {
            _workingHoursService = workingHoursService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _petClaimsCaptureService = petClaimsCaptureService;
            // The call goes through the shared helper and does not use PhoneNumber.
            CallCaltazo = new AsyncCommand(() => CallOUTHelper.CallCaltaZo());
            DoneCommand = new AsyncCommand(OnDone);
        }

        private async Task OnDone()
        {
            await _navigationService.GoBackToRootAsync();
            // Clearing runs after navigation completes, so the claim data stays in place until the
            // root page is reached.
            _petClaimsCaptureService.ClearObject();
        }

        /// <summary>
        /// Declared async void, so the navigation caller does not wait for working hours to load.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            await ShowLoading();
            
            try
            {
                // Writes the status into the shared dictionary before tracking, so this event
                // carries it and the value stays for later events.
                _petClaimsCaptureService.AnalyticsParameters["claimstatus"] = "FIN";
                _analyticsService.TrackEvent("pet _claim_cancel_complete", _petClaimsCaptureService.AnalyticsParameters);
                var response = await _workingHoursService.GetWorkingHours(new CreateMessageRequestModel { QueryType = "CLIENT" });
                // A null Hours makes the List constructor throw, which is caught below.
                WorkingHours = new List<WorkingHours>(response.Hours);
            }
            catch (Exception e)
            {
                await _navigationService.ShowErrorAsync("Error", "Error", e.Message, behaviour: PageBehaviour.Pop);
            }

            // Runs after both success and a handled error.
            await HideLoading();
        }

    }
}
