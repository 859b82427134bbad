/*
 * Drives the road-assistance request screen: Prism passes navigation parameters to Initialize,
 * which sets the assistance codes and rescue kind, and the bound RequestAssistanceCommand then
 * submits a rescue request through the assist service. The result decides the next page. A
 * successful request opens the success page with the returned case number. A rejected request or a
 * thrown exception both open the shared failure page, with different titles and error flags. A
 * loading overlay covers the whole request, and Initialize should run before the command so the
 * codes it sends are set.
 */
using Prism.Common;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist;
using CaltaZo.Mobile.Services.Api.Assist.Requests;

namespace CaltaZo.Mobile.Features.Client.Assist.RoadAssistance
{
    public class RoadAssistViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IAssistService _assistService;

        private readonly ICommand _requestAssistanceCommand;
        private readonly ICommand _cancelAssistanceCommand;

        private string _caseNumber;
        private string _assistanceType;
        private string _assistanceSubType;
        /// <summary>
        /// Here this value only picks the analytics event name; it is not part of the submitted
        /// request.
        /// </summary>
        private RescueType _rescueType;
        private string _illustration;

        public RescueType RescueType { get => _rescueType; set => SetProperty(ref _rescueType, value); }
        public string Illustration { get => _illustration; set => SetProperty(ref _illustration, value); }


        public RoadAssistViewModel(
            IAssistService assistService,
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _assistService = assistService;
            // Both commands are built once into readonly fields and exposed through getter
            // properties, so bindings keep seeing the same instances.
            _requestAssistanceCommand = new AsyncCommand(RequestRoadAssistance);
            _cancelAssistanceCommand = new AsyncCommand(Cancel);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Road Assistance","Help@OUT");

            // A missing AssistanceType falls back to "0001", while a missing subtype is left null
            // and sent as null in the request.
            if (!parameters.TryGetValue("AssistanceType", out _assistanceType))
            {
                _assistanceType = "0001";
            }
            if (!parameters.TryGetValue("AssistanceSubType", out _assistanceSubType))
            {
                _assistanceSubType = null;
            }
            // The out variable is a local that shadows the field; assigning through the RescueType
            // property rather than the field lets SetProperty notify bindings, and a missing value
            // defaults to Roadside.
            if (!parameters.TryGetValue("RescueType", out RescueType _rescueType))
            {
                RescueType = RescueType.Roadside;
            }
            else
            {
                RescueType = _rescueType;
            }
        }

        public ICommand RequestAssistanceCommand => _requestAssistanceCommand;
        public ICommand CancelAssistanceCommand => _cancelAssistanceCommand;

        async Task RequestRoadAssistance()
        {
            await ShowLoading("Requesting assistance...");
            try
            {
                var result = await _assistService.SubmitRescueRequestAsync(new RescueRequest
                {
                    AssistanceType = _assistanceType,
                    AssistanceSubType = _assistanceSubType
                });
                // A result without Success is treated as a rejection: its own Message is shown on
                // the failure page with IsGenericError false, unlike the catch branch below.
                if (result.Success)
                {
                    // The event name is roadside_assistance for Roadside and
                    // accident_tow_assistance for every other rescue type.
                    _analyticsService.TrackEvent("request_road_assistance", new Dictionary<string, object>{

                    { "case_number", result.CaseNumber },
                        { "name", RescueType == RescueType.Roadside ? "roadside_assistance" : "accident_tow_assistance" }
                    });
                    // The case number is stored and then handed to the success page under the
                    // CaseNumber key.
                    _caseNumber = result.CaseNumber;
                    await _navigationService.NavigateAsync<RoadAssistSuccessView>(new NavigationParameters
                    {
                        {"CaseNumber", _caseNumber}
                    });
                }
                else
                {
                    await _navigationService.NavigateAsync<AssistFailureView>(new NavigationParameters
                    {
                        { "Title", "Your request could not be completed" },
                        { "Message", result.Message },
                        { "IsGenericError", false },
                        { "AssistFailureView", AssistFailureViewEnum.Roadside }
                    });
                }
            }
            catch (Exception)
            {
                // Any exception in the try lands here, including one from analytics tracking or
                // from either navigation, and shows fixed generic text instead of a server
                // message.
                await _navigationService.NavigateAsync<AssistFailureView>(new NavigationParameters
                {
                    { "Title", "Something went wrong on our system." },
                    { "Message", "Please call us on:" },
                    { "IsGenericError", true },
                    { "AssistFailureView", AssistFailureViewEnum.Roadside }
                });
            }
            finally
            {
                // Runs after either branch or the catch, so the overlay is cleared even when the
                // request or navigation throws.
                await HideLoading();
            }
        }

        async Task Cancel()
        {
           // Cancel only pops the navigation stack; no request is submitted or withdrawn.
           await _navigationService.GoBackAsync();
        }
    }
}
