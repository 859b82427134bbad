/*
 * Shows confirmation that a verification code was sent. Initialize reads the navigation parameters
 * and fills Heading and Message, whose getters wrap the stored fragment in fixed sentences;
 * OkCommand closes the page through modal back navigation.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Signup
{
    public class SendOtpSuccessPageViewModel : BaseViewModel, IInitialize
    {
        readonly IAnalyticsService _analyticsService;
        private readonly INavigationService _navigationService;
        string _emailAddress;
        bool _isAccountCreation;
        SignupQuestions _selectedSignupQuestion;
        string _heading;
        string _message;

        public ICommand OkCommand { get; }

        public SendOtpSuccessPageViewModel(IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _navigationService = navigationService;

            OkCommand = new AsyncCommand(Ok);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _emailAddress = parameters.GetValue<string>("EmailAddress");
            _isAccountCreation = parameters.GetValue<bool>("IsAccountCreation");
            _selectedSignupQuestion = parameters.GetValue<SignupQuestions>("SelectedSignupQuestion");

            // The selected question is read only when this is not account creation; account
            // creation shows the email address instead.
            Heading = _isAccountCreation ? _emailAddress : _selectedSignupQuestion.Description;
            // Example: a question whose confirmation type is not Email yields "cell number",
            // giving "...to the cell number you provided."
            Message = _isAccountCreation ? "email address" : _selectedSignupQuestion.ConfirmationType == SignupConfirmationType.Email ? "email address" : "cell number";
        }

        public string Heading
        {
            // The setter stores only the fragment and the getter adds fixed text, so setting a
            // read value back would nest the wording.
            get => "Code sent to " + _heading + "!";
            set => SetProperty(ref _heading, value);
        }

        public string Message
        {
            get => "We have resent a verification code to the " + _message + " you provided.";
            set => SetProperty(ref _message, value);
        }

        async System.Threading.Tasks.Task Ok()
        {
            // Pops the modal page with no parameters and no animation.
            await _navigationService.GoBackAsync(null, useModalNavigation: true, animated: false);
        }
    }
}
