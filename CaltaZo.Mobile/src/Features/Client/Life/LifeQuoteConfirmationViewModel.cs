/*
 * Shows a confirmed life quote and hands the user on to a success screen. Initialize records a
 * content view and, on any arrival other than going back, reads the monthly premium and message
 * number from the navigation parameters into fields. Continue reads that saved message number, so
 * Initialize must run first. Continue records a tap, then navigates to the success view with the
 * message number as the reference. If anything in that step throws, the error is shown through the
 * navigation service rather than escaping the command.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Framework;
using Prism.Common;
using Prism.Navigation;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Life
{
    public class LifeQuoteConfirmationViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private string _monthlyPremium;
        /// <summary>
        /// Set only in Initialize, and stays null until a forward arrival supplies it.
        /// </summary>
        private string _messageNumber;
        public ICommand ContinueCommand { get; }

        public LifeQuoteConfirmationViewModel(IAnalyticsService analyticsService, INavigationService navigationService, Rg.Plugins.Popup.Contracts.IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            // The command runs Continue asynchronously, so navigation does not block the caller.
            ContinueCommand = new AsyncCommand(Continue);
        }

        public string MonthlyPremium
        {
            get { return _monthlyPremium; }
            private set { SetProperty(ref _monthlyPremium, value); }
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Quote Confirmation View", "Life");
            // On back navigation the parameters are not read, so the premium and message number
            // from the first arrival stay in place.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                // The premium arrives as a decimal and gets a " pm" suffix after formatting, so
                // the bound text reads as a monthly amount.
                MonthlyPremium = parameters.GetValue<decimal>("MonthlyPremium").ToFormattedCurrency() + " pm";
                _messageNumber = parameters.GetValue<string>("MessageNumber");
            }
        }

        private async Task Continue()
        {
            try
            {
                _analyticsService.TrackEvent("Life Quote Done Button Tapped");
                await _navigationService.NavigateAsync<global::CaltaZo.Mobile.Features.Global.SuccessView>(new NavigationParameters()
                {
                    { "ReferenceNumber", _messageNumber },
                    { "Heading", "Thank you, your request has been sent." },
                    { "Message", "An CaltaZo consultant will contact you shortly." }
                });
            }
            catch (Exception ex)
            {
                // Covers failures from both tracking and navigation, labelled with the "Quote"
                // context.
                await _navigationService.ShowErrorAsync(ex, "Quote");
            }
        }

        /// <summary>
        /// Built again on each read, and each paired NewLine leaves a blank line between
        /// paragraphs.
        /// </summary>
        public string TermsAndConditions => "The premium above is an indicative, non-binding quote. " + System.Environment.NewLine +
                System.Environment.NewLine + "The above premium is based on the limited questions asked and the assumption that you are in good health. There are a number of risk factors which have an impact on premium and further underwriting will need to be done to determine an accurate premium based on your risk profile." +
                System.Environment.NewLine + System.Environment.NewLine + "The premium above is for death cover only without the optional OUTbonus and assumes that your cover amount will stay the same and that your premium will increase annually. Please note that the indicative quote above does not constitute financial advice. We provide a variety of options around premium structures, the OUTbonus, cover amounts and types. Please discuss your preferences with one of your life insurance experts.";
    }
}
