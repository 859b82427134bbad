using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers.PanicAssist;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using PanicResponseType = CaltaZo.Mobile.Helpers.PanicAssist.ResponseType;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    /// <summary>
    /// Asks which help is needed, armed or medical, then starts the call-out (a test one from the
    /// test page) and opens the call-out map in this page's place.
    /// </summary>
    public class EmergencyTypeViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPanicAssistIncidentService _panicAssistIncidentService;
        private bool _isTestPanic;
        private bool _armedResponseToggled;
        private bool _medicalResponseToggled;

        public EmergencyTypeViewModel(INavigationService navigationService, IAnalyticsService analyticsService,
            IPanicAssistIncidentService panicAssistIncidentService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _panicAssistIncidentService = panicAssistIncidentService;

            ArmedResponseCommand = new AsyncCommand(() => RequestResponse(true));
            MedicalResponseCommand = new AsyncCommand(() => RequestResponse(false));
        }

        public ICommand ArmedResponseCommand { get; }
        public ICommand MedicalResponseCommand { get; }

        public bool ArmedResponseToggled
        {
            get => _armedResponseToggled;
            set => SetProperty(ref _armedResponseToggled, value);
        }

        public bool MedicalResponseToggled
        {
            get => _medicalResponseToggled;
            set => SetProperty(ref _medicalResponseToggled, value);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _isTestPanic = parameters.GetValue<bool>("IsTestPanic");
        }

        private async Task RequestResponse(bool armedResponse)
        {
            ArmedResponseToggled = armedResponse;
            MedicalResponseToggled = !armedResponse;

            _analyticsService.TrackEvent("panic_assist_create", new Dictionary<string, object>
            {
                { "type", _isTestPanic ? "Test" : "Not" },
                { "response", armedResponse ? "Armed" : "Medical" }
            });

            try
            {
                await ShowLoading("Requesting assistance...");

                var result = await _panicAssistIncidentService.CreateIncident(
                    _isTestPanic ? Types.Test : Types.Incident,
                    armedResponse ? PanicResponseType.Security : PanicResponseType.Medical);

                await HideLoading();

                // The map takes this page's place, so back from the map does not ask again.
                await _navigationService.NavigateAsync($"../{nameof(PanicAssistMapView)}", new NavigationParameters
                {
                    { "CallOutId", result.Callout.Id.GetValueOrDefault() },
                    { "Type", _isTestPanic }
                });
            }
            catch (Exception ex)
            {
                await HideLoading();
                ArmedResponseToggled = false;
                MedicalResponseToggled = false;
                await _navigationService.ShowErrorAsync(ex, "Panic Assistance");
            }
        }
    }
}
