/*
 * Collects contact details for a call-back request, validates them, sends them through
 * RegistrationService and, when a reply comes back, opens SuccessView. Prism calls Initialize to
 * supply an optional policy number. That value fills the request's policy field and decides
 * whether SuccessView treats the user as a client. SuccessView also receives a continuation
 * delegate that, when invoked, tracks a completion event and resets navigation to the login page.
 * Once the request starts, the loading indicator is hidden afterwards even if the request fails.
 */
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.DataAnnotations;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Registration;
using CaltaZo.Mobile.Validation;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Signup
{
    public class CallMeBackViewModel : BaseViewModel, IInitialize
    {
        private readonly RegistrationService _registrationService;
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;

        public ICommand SubmitCommand { get; }
        public ICommand CloseButtonTappedCommand { get; }

        private string _tile;

        /// <summary>
        /// Each bound property stores its value through SetProperty so the view is notified of
        /// changes, here using the _tile field.
        /// </summary>
        [Required(ErrorMessage = "Title is required")]
        public string Title
        {
            get => _tile;
            set => SetProperty(ref _tile, value);
        }

        private string _name;

        [Required(ErrorMessage = "Name is required")]
        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        private string _surname;

        [Required(ErrorMessage = "Surname is required")]
        public string Surname
        {
            get => _surname;
            set => SetProperty(ref _surname, value);
        }

        private string _email;

        [Required(ErrorMessage = "Email is required")]
        [Framework.DataAnnotations.EmailAddress(ErrorMessage = "A valid email address is required")]
        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        private string _mobileNumber;

        [Required(ErrorMessage = "Mobile number is required")]
        [MobileNumber(ErrorMessage = "A valid mobile number number is required")]
        public string MobileNumber
        {
            get => _mobileNumber;
            set => SetProperty(ref _mobileNumber, value);
        }

        /// <summary>
        /// Sent as MobileCode in the request; starts as "27" unless the view sets another value.
        /// </summary>
        private string _mobileNumberPrefix = "27";

        public string MobilePrefix
        {
            get => _mobileNumberPrefix;
            set => SetProperty(ref _mobileNumberPrefix, value);
        }

        private string _comments;

        public string Comments
        {
            get => _comments;
            set => SetProperty(ref _comments, value);
        }

        private string _policyNumber;

        public string PolicyNumber
        {
            get => _policyNumber;
            set => SetProperty(ref _policyNumber, value);
        }

        /// <summary>
        /// Handed to SuccessView under the OnContinue key. It is built in the constructor so it
        /// captures this view model, and it ignores the navigation service passed to it in favour
        /// of _navigationService.
        /// </summary>
        private readonly Func<INavigationService, Task> _onCompleted;

        public CallMeBackViewModel(
            IPopupNavigation popupNavigation,
            RegistrationService registrationService,
            INavigationService navigationService,
            IAnalyticsService analyticsService)
            : base(popupNavigation)
        {
            _registrationService = registrationService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;

            SubmitCommand = new AsyncCommand(Submit);
            CloseButtonTappedCommand = new AsyncCommand(CloseButtonTapped);

            _onCompleted = async (INavigationService navService) =>
            {
                await Completed();
            };
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Reads the PolicyNumber navigation parameter; Submit later treats a non-empty value
            // as marking the user as a client.
            PolicyNumber = parameters.GetValue<string>(nameof(PolicyNumber));
        }

        private async Task Completed()
        {
            await ShowLoading("Loading...");

            _analyticsService.TrackEvent("login_call_back_done", null);

            // The leading slash makes this an absolute Prism navigation, which replaces the
            // navigation stack with the login page instead of pushing onto it.
            await _navigationService.NavigateAsync("/NavigationPage/LoginPage");

            await HideLoading();
        }

        private async Task CloseButtonTapped()
        {
            await _navigationService.GoBackAsync(null, true, false);
        }

        public async Task Submit()
        {
            // Returns before any loading indicator, analytics event or request when validation
            // fails.
            if (!ValidateProperties())
            {
                return;
            }

            try
            {
                // Shown inside the try so the finally block hides it whether the request succeeds,
                // returns null or throws.
                await ShowLoading("Loading...");

                _analyticsService.TrackEvent("login_call_back_submit", null);

                // PolicyNumber falls back to "OT" only when it is null; an empty string is sent
                // unchanged.
                var request = new IncorrectContactDetailsRequest
                {
                    Title = Title,
                    FirstName = Name,
                    LastName = Surname,
                    MobileCode = MobilePrefix,
                    MobileNumber = MobileNumber,
                    Notes = Comments,
                    EmailAddress = Email,
                    PolicyNumber = PolicyNumber ?? "OT"
                };

                var response = await _registrationService.SendCallMeBackRequest(request);

                // A null response leaves the user on this page with no message; only the loading
                // indicator is hidden.
                if (response != null)
                {
                    // ContactUsNumber and IsClient both depend on whether PolicyNumber is
                    // non-empty. For example, a null or "" policy number gives IsClient false,
                    // while "123" gives true.
                    var navigationParams = new NavigationParameters
                    {
                        { "WorkingHours", response.WorkingHours },
                        { "PageTitle", "Call me back" },
                        { "Heading", "Thank you!" },
                        { "Message", "One of our friendly advisors will be in touch with you shortly." },
                        { "HasNavigationBar", false },
                        { "ContactUsTitle", "For immediate assistance please contact us:" },
                        { "ContactUsNumber", CallOUTHelper.GetCallCaltazoNumber(!string.IsNullOrEmpty(PolicyNumber)) },
                        { "OpenSuccessModel", true },
                        { "OnContinue", _onCompleted },
                        { "IsClient", !string.IsNullOrEmpty(PolicyNumber) }
                    };

                    await _navigationService.NavigateAsync<SuccessView>(navigationParams);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from showing the loader, tracking or sending the request are caught
                // here and reported through the navigation service.
                await _navigationService.ShowErrorAsync(ex, "Call me back", "Something went wrong while trying to submit your details.");
            }
            finally
            {
                await HideLoading();
            }
        }
    }
}
