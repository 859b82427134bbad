/*
 * Backs a configurable success page. The calling page passes texts, flags, a list of next policy
 * payments and optional button callbacks as navigation parameters, and Initialize copies them into
 * bindable properties and works out which optional sections are visible. The continue and
 * secondary buttons run the supplied callback with the stored navigation service, or go back to
 * the root page when no callback was given. A third command opens a fixed tooltip page about the
 * payment summary. Initialize must run before the buttons are used, or the callbacks never take
 * effect.
 */
using Prism.Common;
using Prism.Navigation;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Extensions;
using CaltaZo.Mobile.Services.Api.Policy.Pet;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework;

namespace CaltaZo.Mobile.Features.Global
{
    public class PremiumReRateSuccessViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;

        private bool _hasNavigationBar;
        private bool _showOTNumberMessage;
        private bool _showPremiumReRateTable;
        private bool _hasSecondaryButton;
        private string _pageTitle;
        private string _heading;
        private string _message;
        private string _otNumberMessage;
        private string _underWritingMessage;
        private string _outBonusDate;
        private string _continueButtonText;
        private string _secondaryButtonText;
        private string _projectedOutBonusCopy;
        private decimal _outBonusValue;
        private List<NextPetPolicyPaymentResponse> _nextPolicyPayments;
        /// <summary>
        /// Button actions supplied by the caller; when one is null, that button falls back to going
        /// back to the root page.
        /// </summary>
        private Func<INavigationService, Task> _onContinue;
        private Func<INavigationService, Task> _onSecondaryButton;

        public ICommand ContinueCommand { get; }
        public ICommand SecondaryButtonCommand { get; }
        public ICommand ShowToolTipCommand { get; set; }

        public bool HasNavigationBar
        {
            get => _hasNavigationBar;
            set => SetProperty(ref _hasNavigationBar, value);
        }
        public string PageTitle
        {
            get => _pageTitle;
            set => SetProperty(ref _pageTitle, value);
        }
        public string Heading
        {
            get => _heading;
            set => SetProperty(ref _heading, value);
        }

        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value);
        }
        public bool ShowOTNumberMessage
        {
            get => _showOTNumberMessage;
            set => SetProperty(ref _showOTNumberMessage, value);
        }

        public string OTNumberMessage
        {
            get => _otNumberMessage;
            set => SetProperty(ref _otNumberMessage, value);
        }

        public bool ShowPremiumReRateTable
        {
            get => _showPremiumReRateTable;
            set => SetProperty(ref _showPremiumReRateTable, value);
        }

        public string UnderWritingMessage
        {
            get => _underWritingMessage;
            set => SetProperty(ref _underWritingMessage, value);
        }

        public List<NextPetPolicyPaymentResponse> NextPolicyPayments
        {
            get => _nextPolicyPayments;
            set => SetProperty(ref _nextPolicyPayments, value);
        }

        public string OUTBonusDate
        {
            get => _outBonusDate;
            set => SetProperty(ref _outBonusDate, value);
        }

        public decimal OUTBonusValue
        {
            get => _outBonusValue;
            set => SetProperty(ref _outBonusValue, value);
        }

        public string ProjectedOutBonusCopy
        {
            get => _projectedOutBonusCopy;
            set => SetProperty(ref _projectedOutBonusCopy, value);
        }

        public bool HasSecondaryButton
        {
            get => _hasSecondaryButton;
            set => SetProperty(ref _hasSecondaryButton, value);
        }

        public string ContinueButtonText
        {
            get => _continueButtonText;
            set => SetProperty(ref _continueButtonText, value);
        }

        public string SecondaryButtonText
        {
            get => _secondaryButtonText;
            set => SetProperty(ref _secondaryButtonText, value);
        }

        /// <summary>
        /// The popup service goes only to the base class. All three commands wrap private methods
        /// of this class, so they all use the one stored navigation service.
        /// </summary>
        public PremiumReRateSuccessViewModel(INavigationService navigationService, IPopupNavigation popupNavigation)
            : base(popupNavigation)
        {
            _navigationService       = navigationService;
            ContinueCommand          = new AsyncCommand(Continue);
            SecondaryButtonCommand   = new AsyncCommand(SecondaryButton);
            ShowToolTipCommand       = new AsyncCommand(ShowToolTip);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // A flag that is not passed reads as false, so the navigation bar and secondary button
            // stay hidden unless the caller asks for them.
            HasNavigationBar        = parameters.GetValue<bool>("HasNavigationBar");
            HasSecondaryButton      = parameters.GetValue<bool>("HasSecondaryButton");
            // The title and continue text fall back to fixed defaults when the parameter is null,
            // and the secondary text falls back to an empty string.
            PageTitle               = parameters.GetValue<string>("PageTitle") ?? "Success";
            Heading                 = parameters.GetValue<string>("Heading");
            Message                 = parameters.GetValue<string>("Message");
            OTNumberMessage         = parameters.GetValue<string>("OTNumberMessage");
            // This is worked out from the property set on the line before, so it must stay after
            // OTNumberMessage. A null or empty message hides the section.
            ShowOTNumberMessage     = !string.IsNullOrEmpty(OTNumberMessage);
            NextPolicyPayments      = parameters.GetValue<List<NextPetPolicyPaymentResponse>>("NextPolicyPayments");
            // The table shows only for a non-null list with at least one entry. A null or empty
            // list hides it.
            ShowPremiumReRateTable  = NextPolicyPayments != null && NextPolicyPayments.Count > 0;
            OUTBonusDate            = parameters.GetValue<string>("OUTBonusDate");
            OUTBonusValue           = parameters.GetValue<decimal>("OUTBonusValue");
            // Relies on ShowPremiumReRateTable and OUTBonusDate both being set above. When the
            // table is hidden the copy is empty; otherwise the date string is put in as given, so
            // a null date gives text that ends in "on ".
            ProjectedOutBonusCopy   = ShowPremiumReRateTable ? $"Projected OUTbonus on {OUTBonusDate}" : string.Empty;
            UnderWritingMessage     = parameters.GetValue<string>("UnderWritingMessage");
            // The callbacks receive the navigation service, so the calling flow decides where the
            // page goes next.
            _onContinue             = parameters.GetValue<Func<INavigationService, Task>>("OnContinueCommand");
            _onSecondaryButton      = parameters.GetValue<Func<INavigationService, Task>>("OnSecondaryButtonCommand");
            ContinueButtonText      = parameters.GetValue<string>("ContinueButtonText") ?? "DONE";
            SecondaryButtonText     = parameters.GetValue<string>("SecondaryButtonText") ?? string.Empty;
        }

        /// <summary>
        /// With no callback this goes back to the root of the navigation stack; otherwise it
        /// returns the callback's task directly.
        /// </summary>
        private Task Continue()
        {
            if(_onContinue == null)
            {
                return _navigationService.GoBackToRootAsync();
            }

            return _onContinue(_navigationService);
        }

        /// <summary>
        /// Uses the same fallback as Continue, whatever HasSecondaryButton says: running this
        /// command with no callback still goes to the root.
        /// </summary>
        private Task SecondaryButton()
        {
            if(_onSecondaryButton == null)
            {
                return _navigationService.GoBackToRootAsync();
            }

            return _onSecondaryButton(_navigationService);
        }

        /// <summary>
        /// Opens ToolTipView with fixed texts and an information icon; nothing set in Initialize
        /// changes it.
        /// </summary>
        private async Task ShowToolTip()
            => await _navigationService.NavigateAsync<ToolTipView>(new NavigationParameters
            {
                { "PageTitle", "Tooltip" },
                { "Heading", "Payment Summary" },
                { "Message", "This payment summary includes the changes that have been made to your policy." },
                { "Icon", Icons.Information},
                { "IsUnicode", true }
            }, true, false);
    }
}
