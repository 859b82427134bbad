/*
 * Shows a quote for adding an item to a policy and lets the user accept or cancel it. Initialize
 * must run first, because Accept reads _acceptParameters and the display properties read the quote
 * fields it stores. Accepting submits the item through IOTHService and then, depending on the
 * returned status, opens a success page, a submitted page or an error page. Done and Cancel both
 * end the flow, either on the feedback page when the user service flags a first-time rating or
 * back at the root page.
 */
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Services.Analytics;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.User;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using CaltaZo.Mobile.Services.Api.OOTH;
using CaltaZo.Mobile.Features.Feedback;

namespace CaltaZo.Mobile.Features.Client.OOTH
{
    public class QuoteViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly PolicyService _policyService;
        private readonly IAnalyticsService _analyticsService;
        private readonly UserService _userService;
        private readonly IOTHService _othService;

        public ICommand AcceptCommand { get; }
        public ICommand CancelCommand { get; }
        AsyncCommand<INavigationService> DoneCommand { get; }

        /// <summary>
        /// Holds the values submitted by AddItem on accept. These come from a different parameter
        /// key than the display fields below, so what is shown and what is submitted are read
        /// separately.
        /// </summary>
        private OthItemParameters _acceptParameters;
        /// <summary>
        /// Passed with every amount to ToFormattedCurrency in the display properties.
        /// </summary>
        private string _otNumber;
        private decimal? _premium;
        private decimal? _excess;
        private string[] _underwritingMessages;
        private decimal _sumOUTsured;
        private string _paymentFrequency;


        public QuoteViewModel(IOTHService othService, IAnalyticsService analyticsService, UserService userService, INavigationService navigationService, PolicyService policyService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _policyService = policyService;
            _analyticsService = analyticsService;
            _userService = userService;
            _othService = othService;

            AcceptCommand = new AsyncCommand(Accept);
            CancelCommand = new AsyncCommand(Cancel);
            // Done is also reached through the OnContinue delegate handed to SuccessView in
            // Accept.
            DoneCommand = new AsyncCommand<INavigationService>(Done);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _acceptParameters = parameters.GetValue<OthItemParameters>("AcceptParameters");

            _otNumber = parameters.GetValue<string>("OTNumber");
            // Premium, Excess and SumOUTsured are read as decimal, so their values are assigned
            // into the fields as read.
            _premium = parameters.GetValue<decimal>("Premium");
            _excess = parameters.GetValue<decimal>("Excess");
            _underwritingMessages = parameters.GetValue<string[]>("UnderwritingMessages");
            _sumOUTsured = parameters.GetValue<decimal>("SumOUTsured");
            // Set through the property so SetProperty raises its own change notice, unlike the
            // fields above.
            PaymentFrequency = parameters.GetValue<string>("PaymentFrequency");

            // The four display properties are computed from fields with no setter, so writing the
            // fields raises nothing; without these calls bound views keep their old text.
            RaisePropertyChanged("Premium");
            RaisePropertyChanged("Excess");
            RaisePropertyChanged("UnderwritingMessage");
            RaisePropertyChanged("SumOUTsured");
        }

        private async Task Accept()
        {
            try
            {
                // The loading overlay stays up across the AddItem call and is hidden before any
                // branch navigates.
                await ShowLoading("Accepting quote...");

                var result = await _othService.AddItem(_acceptParameters.FacilityNumber, _acceptParameters.SecondaryCode,
                    _acceptParameters.ItemMake, _acceptParameters.ItemModel, _acceptParameters.SumOUTsured);

                await HideLoading();

                // Status picks one of three outcomes: Success goes to a thank-you page, Submitted
                // to a pending page, and any other status to an error page.
                if (result.Status == SubmissionStatus.Success)
                {
                    _analyticsService.TrackEvent("Accept Oth Quote", new Dictionary<string, object>
                    {
                        { "Risk Key", result.RiskKey },
                        { "Item Make", _acceptParameters.ItemMake },
                        { "Item Model", _acceptParameters.ItemModel },
                        { "OUTsured Value", _acceptParameters.SumOUTsured }
                    });

                    // Only this page gets OnContinue, so its continue button runs Done with the
                    // navigation service SuccessView supplies.
                    await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
                    {
                        { "ContinueButtonText", "DONE" },
                        { "PageTitle", "Out and about" },
                        { "Heading", "Thank you!" },
                        { "Message", "Your item has been added to your policy. It is covered immediately provided that the pro rata premium has been paid."},
                        { "HasNavigationBar", true},
                        { "OnContinue", new Func<INavigationService, Task<INavigationResult>> (async navigationService => await Done(navigationService)) }

                    });
                }
                else if (result.Status == SubmissionStatus.Submitted)
                {
                    // The page text falls back to a default when SubmissionMessage is null or
                    // empty.
                    _analyticsService.TrackEvent("OTH Add Item Could Not Be Completed", new Dictionary<string, object>());

                    await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
                    {
                        { "ContinueButtonText", "DONE" },
                        { "PageTitle", "Out and about" },
                        { "Heading", "Success" },
                        { "Message", string.IsNullOrEmpty(result.SubmissionMessage)
                            ? "Your request has been submitted. A consultant will contact you shortly."
                            : result.SubmissionMessage },
                        { "HasNavigationBar", true }
                    });
                }
                else
                {
                    // Covers every status other than Success and Submitted; the raw
                    // SubmissionMessage is logged, tracked and shown.
                    Log.Error("An unknown error occurred: '{SubmissionMessage}'", result.SubmissionMessage);

                    _analyticsService.TrackEvent("OTH Unknown Error", new Dictionary<string, object>
                    {
                        { "SubmissionMessage", result.SubmissionMessage }
                    });

                    await _navigationService.ShowErrorAsync("Quote", "Error", result.SubmissionMessage,
                        PageBehaviour.Pop);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Unhandled exception occurred");
                _analyticsService.TrackEvent("OTH Add Item Unhandled Exception", new Dictionary<string, object>());

                // Hidden again here because an exception thrown by AddItem skips the HideLoading
                // call in the try block.
                await HideLoading();

                await _navigationService.ShowErrorAsync(ex, "Quote", behaviour: PageBehaviour.Pop);
            }
        }

        /// <summary>
        /// Refreshes policy data before leaving so later screens reflect the added item, then
        /// returns the result of whichever navigation it performs.
        /// </summary>
        private async Task<INavigationResult> Done(INavigationService navigationService)
        {
            _analyticsService.TrackEvent("Done");
            await _policyService.RefreshPolicyInformation();

            if (_userService.OthRatingFirstTime)
            {
                // Cleared before navigating, so the feedback page is shown on the first Done only;
                // the next Done goes straight to the root.
                _userService.OthRatingFirstTime = false;

                return await navigationService.NavigateAsync<FeedbackView>(new NavigationParameters
                {
                    { "FeatureType", FeedbackFeatureType.OOTH }
                });
            }

            return await navigationService.GoBackToRootAsync();
        }

        /// <summary>
        /// Picks its destination from the same OthRatingFirstTime flag as Done.
        /// </summary>
        async Task Cancel()
        {
            if (_userService.OthRatingFirstTime)
            {
                await _navigationService.NavigateAsync<FeedbackView>(new NavigationParameters
                {
                    { "FeatureType", FeedbackFeatureType.OOTH }
                });
            }
            else
            {
                await _navigationService.GoBackToRootAsync();
            }
        }


        public string Premium => _premium.ToFormattedCurrency(_otNumber);

        /// <summary>
        /// The extra 0 argument is passed for Excess and SumOUTsured but not for Premium.
        /// </summary>
        public string Excess => _excess.ToFormattedCurrency(_otNumber, 0);

        public string SumOUTsured => _sumOUTsured.ToFormattedCurrency(_otNumber, 0);

        public string UnderwritingMessage
        {
            get
            {
                // Each message is followed by a newline, so ["A","B"] gives "A\nB\n" with a
                // trailing newline, and null messages give an empty string.
                string underwritingMessage = string.Empty;

                if (_underwritingMessages != null)
                {
                    foreach (var message in _underwritingMessages)
                    {
                        underwritingMessage += message + Environment.NewLine;
                    }
                }

                return underwritingMessage;
            }
        }

        public string PaymentFrequency
        {
            get => _paymentFrequency;
            set => SetProperty(ref _paymentFrequency, value);
        }
    }
}
