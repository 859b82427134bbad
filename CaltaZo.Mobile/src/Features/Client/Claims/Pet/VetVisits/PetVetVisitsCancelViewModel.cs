/*
 * Drives a screen where the user withdraws a pet vet-visit claim by choosing a cancel reason. On
 * initialization it asks the shared claim capture service for the claim type and loads the
 * matching reasons into CancelReasons for the view to bind. Submitting checks that a reason is
 * selected, records an analytics event using the capture service's parameter dictionary, and sends
 * the withdrawal with the reason's SummitCode before moving to the cancelled screen. Errors from
 * loading or submitting are shown as error dialogs instead of being passed on.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.Claims.DTO;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.CancelReasonsLookup;
using CaltaZo.Mobile.Services.Api.ClaimCapture;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Diagnostics.CodeAnalysis;
/// <summary>
/// This ViewModel handles the functionality for the main Pet Vet Visits Cancel screen
/// </summary>
namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
    public class PetVetVisitsCancelViewModel : BaseViewModel, IInitialize
    {
        #region Private Properties

        List<WithdrawReason>  _cancelReasons;

        WithdrawReason _selectedCancelReason;

        readonly INavigationService _navigationService;

        readonly ICancelReasonsLookupService _cancelReasonsLookupService;

        readonly IAnalyticsService _analyticsService;

        readonly PetClaimsCaptureService _petClaimsCaptureService;

        #endregion

        #region Public Properties

        public List<WithdrawReason> CancelReasons
        {
            get => _cancelReasons;
            set => SetProperty(ref _cancelReasons, value);
        }

        /// <summary>
        /// ValidateProperties in OnSubmit checks this attribute, so a null selection stops the
        /// submit before any analytics or withdrawal call.
        /// </summary>
        [Required(ErrorMessage = "Please select a reason")]
        public WithdrawReason SelectedCancelReason
        {
            get => _selectedCancelReason;
            set => SetProperty(ref _selectedCancelReason, value);
        }

        public ICommand BackCommand { get; }

        public ICommand SubmitCommand { get; set; }

        public ICommand CallCaltazo { get; }

        #endregion

        #region Constructor
        public PetVetVisitsCancelViewModel(
            IPopupNavigation popupNavigation,
            INavigationService navigationService,
            ICancelReasonsLookupService cancelReasonsLookupService,
            IAnalyticsService analyticsService,
            PetClaimsCaptureService petClaimsCaptureService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _cancelReasonsLookupService = cancelReasonsLookupService;
            _analyticsService = analyticsService;
            _petClaimsCaptureService = petClaimsCaptureService;
            BackCommand = new AsyncCommand(OnBack);
            SubmitCommand = new AsyncCommand(OnSubmit);
            CallCaltazo = new AsyncCommand(() => Helpers.CallOUTHelper.CallCaltaZo());
        }
        #endregion

        #region Async Calls

        private async Task OnSubmit()
        {
            // The loading indicator is shown before the try, so the finally block hides it on
            // every path, including failed validation and thrown exceptions.
            await ShowLoading();
            try
            {
                if (ValidateProperties())
                {
                    // The status and reason code are written into the capture service's
                    // AnalyticsParameters before the event is tracked, so that event carries both
                    // values.
                    _petClaimsCaptureService.AnalyticsParameters["claimstatus"] = "FIN";
                    _petClaimsCaptureService.AnalyticsParameters["selectedwithdrawreason"] = SelectedCancelReason.SummitCode;

                    _analyticsService.TrackEvent("pet_claim_cancel_confirm", _petClaimsCaptureService.AnalyticsParameters);
                    // SummitCode is the value sent to the withdrawal call, and it is also the
                    // value recorded for analytics.
                    await _petClaimsCaptureService.SubmitClaimWithdrawal(SelectedCancelReason.SummitCode);
                    // Reached only after the withdrawal call completes without throwing; an exception
                    // from it skips the navigation and is shown as an error dialog instead.
                    await _navigationService.NavigateAsync<ClaimCanceledView>();
                }
            }
            catch (System.Exception ex)
            {
                await _navigationService.ShowErrorAsync("Error", "Error", ex.Message);
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task OnBack()
        {
            await _navigationService.GoBackAsync();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Because this method is async void, its caller cannot await it, so the reasons may arrive
        /// after the screen appears. Lookup failures are caught here because they have no caller to
        /// reach.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            string claimType = _petClaimsCaptureService.GetClaimType();
            // Pull cancel reason data
            try
            {
                CancelReasons = await _cancelReasonsLookupService.GetCancelReasons(claimType);
            }
            catch (System.Exception ex)
            {
                // After a failed lookup, CancelReasons keeps its previous value, which is null on
                // first load, so there are no reasons to choose and submit cannot pass validation.
                await _navigationService.ShowErrorAsync("Error", "Error", ex.Message);
            }
        }
        #endregion
    }
}
