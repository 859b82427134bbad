/*
 * Drives the screen for renewing a panic assistance subscription. InitializeAsync loads the client
 * settings and reads the subscription end date and main-member flag from the navigation
 * parameters. The later commands rely on that state: the terms page reads its URL from the
 * settings, and both routes to the landing view pass the flag on. Continue starts the renewal chat
 * flow and hands it FinishRenewal as its completion callback.
 */
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Collections.Generic;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using System;
using CaltaZo.Mobile.Features.ChatFlow;
using CaltaZo.Mobile.Services.DynamicFlow;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Client.ChatFlow;
using CaltaZo.Mobile.Features.Global;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using CaltaZo.Mobile.Framework;
using ChatViewParameters = CaltaZo.Mobile.Features.ChatFlow.ChatViewParameters;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    public class PanicAssistRenewalViewModel : BaseViewModel, IInitializeAsync
    {
        readonly INavigationService _navigationService;
        readonly IPanicAssistService _panicAssistService;
        private PanicAssistanceClientSettings _clientSettings;
        private bool isMainMember;

        string _endDate;
        public string EndDate
        {
            get => _endDate;
            set => SetProperty(ref _endDate, value);
        }

        public ICommand TermsAndConditionsCommand { get; }
        public ICommand ContinueCommand { get; }
        public ICommand GoToPACommand { get; set; }

        public PanicAssistRenewalViewModel(
            IPopupNavigation popupNavigation,
            INavigationService navigationService,
            IPanicAssistService panicAssistService) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _panicAssistService = panicAssistService;
            TermsAndConditionsCommand = new AsyncCommand(TermsAndConditions);
            ContinueCommand = new AsyncCommand(Continue);
            GoToPACommand = new AsyncCommand(GoToPA);
        }

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _clientSettings = await _panicAssistService.GetClientSettings();

            // Produces the day without a leading zero, the abbreviated month and the four-digit
            // year, with a leading space and a trailing full stop, so the value can follow fixed
            // text in the view.
            EndDate = $" {parameters.GetValue<DateTime>("SubscriptionEndDate"):d MMM yyyy}.";

            isMainMember = parameters.GetValue<bool>("IsMainMember");
        }

        public async Task Continue()
        {
            // The chat flow invokes DoneCommand when it finishes, supplying its own navigation
            // service and the collected data model.
            var chatViewParameters = new ChatViewParameters
            {
                FlowTypes = new List<FlowType>
                { FlowTypeHelper.PanicAssistanceSubscriptionRenewal },
                DoneCommand = this.FinishRenewal
            };
           
            var result = await _navigationService.NavigateAsync<ChatView>(
                new NavigationParameters { { "ChatViewParameters", chatViewParameters } });

            // A failed navigation comes back as a result, not an exception, so it is shown to the
            // user as an error titled Panic Assist.
            if (!result.Success)
            {
                await _navigationService.ShowErrorAsync(result.Exception, "Panic Assist");
            }
        }

        private async Task FinishRenewal(INavigationService navigationService, ObservableDictionary<string,
            object> dataModel, DoneButtonType doneButtonType)
        {
            // Uses the navigation service from the chat flow, because the relative path is
            // resolved from the chat page. "../../" removes the chat page and this page from the
            // stack before the landing view is pushed.
            await navigationService.NavigateAsync("../../PanicAssistRegisteredLandingView", new NavigationParameters { { "IsMainMember", isMainMember } });  
        }

        public async Task TermsAndConditions()
        {
            // Needs InitializeAsync to have completed first, since it reads the URL from
            // _clientSettings.
            await _navigationService.NavigateAsync<SmartDriveWebView>(new NavigationParameters
            {
                { "URL", _clientSettings.TermsAndConditionsUrl },
                { "PageTitle", "Terms and conditions" },
                {"Heading", "Terms and conditions" }
            });
        }
        public async Task GoToPA()
        {
            // Unlike FinishRenewal, this pushes the landing view on top of the current stack and
            // does not remove any pages.
            await _navigationService.NavigateAsync<PanicAssistRegisteredLandingView>(new NavigationParameters { { "IsMainMember", isMainMember } });
        }

    }
}
