/*
 * Shows a confirmation step for edited contact details and submits them to the contact details
 * service. Initialize copies the proposed values from the navigation parameters into bindable
 * properties. SubmitCommand reports which fields differ from the stored user data, sends the
 * update, and then pushes either an error page or a success page. The locally stored user values
 * are overwritten only in Completed, which the success page receives as its continue callback, so
 * an abandoned or failed update leaves them unchanged.
 */
using CaltaZo.Mobile.Features.Client.Profile;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.ContactDetails;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Features.Client.ContactDetails
{
    /// <summary>
    /// Property setters go through SetProperty, so bound views are notified when the values are
    /// replaced in Initialize.
    /// </summary>
    public class EditContactDetailsConfirmationViewModel : BaseViewModel, IInitialize
    {
        private readonly IContactDetailsService _contactDetailsService;
        private readonly INavigationService _navigationService;
        private readonly IEventAggregator _eventAggregator;
        private readonly ILocalAppSettings _localAppSettings;
        private readonly IAnalyticsService _analyticsService;
        private readonly UserService _userService;
        private readonly PolicyService _policyService;

        private string _emailAddress;
        private string _mobileNumber;
        private string _mobileCode;
        private string _firstName;
        private string _idNumber;
        private string _surname;
        /// <summary>
        /// Built once in the constructor and passed to the success page under "OnContinue". The
        /// page supplies its own navigation service when it calls it.
        /// </summary>
        private readonly Func<INavigationService, Task> _onCompleted;

        public ICommand SubmitCommand { get; }

        public ICommand BackCommand { get; }

        public ICommand CallCommand { get; }

        public EditContactDetailsConfirmationViewModel(UserService userService,
                                                       PolicyService policyService,
                                                       IContactDetailsService contactDetailsService,
                                                       IAnalyticsService analyticsService,
                                                       INavigationService navigationService,
                                                       IEventAggregator eventAggregator,
                                                       IPopupNavigation popupNavigation,
                                                       ILocalAppSettings localAppSettings)
            : base(popupNavigation)
        {
            _contactDetailsService = contactDetailsService;
            _navigationService = navigationService;
            _eventAggregator = eventAggregator;
            _localAppSettings = localAppSettings;
            _analyticsService = analyticsService;
            _userService = userService;
            _policyService = policyService;

            // The dial target depends on whether the app runs as a client and whether any policy
            // is Namibian. The same two inputs choose the number shown in the exception message in
            // Submit.
            CallCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(localAppSettings.IsClient, policyService.ContainsNamibianPolicy));

            SubmitCommand = new AsyncCommand(Submit);
            BackCommand = new AsyncCommand(GoBack);

            // Wraps Completed as a Func<INavigationService, Task> so it can be carried as a
            // navigation parameter value.
            _onCompleted = new Func<INavigationService, Task>(async (navService) => await Completed(navService));
        }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackContentViewEvent("Contact confirmation View", "Contact Details");

            // Navigation parameters are read only on forward navigation. When the user returns to
            // this page, for example from an error page, the parameters lack these keys, and
            // reading them would overwrite the confirmed values with defaults.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                MobileNumber = parameters.GetValue<string>("MobileNumber");
                EmailAddress = parameters.GetValue<string>("EmailAddress");
                MobileCode = parameters.GetValue<string>("MobileCode");
                FirstName = parameters.GetValue<string>("FirstName");
                IdNumber = parameters.GetValue<string>("IdNumber");
                Surname = parameters.GetValue<string>("Surname");
            }
        }

        public string IdNumber
        {
            get { return _idNumber; }
            set { SetProperty(ref _idNumber, value); }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { SetProperty(ref _firstName, value); }
        }

        public string Surname
        {
            get { return _surname; }
            set { SetProperty(ref _surname, value); }
        }

        public string EmailAddress
        {
            get { return _emailAddress; }
            set { SetProperty(ref _emailAddress, value); }
        }

        public string MobileCode
        {
            get { return _mobileCode; }
            set { SetProperty(ref _mobileCode, value); }
        }

        public string MobileNumber
        {
            get { return _mobileNumber; }
            set { SetProperty(ref _mobileNumber, value); }
        }

        private async Task GoBack()
        {
            _analyticsService.TrackEvent("Edit contact details confirmation back");
            await _navigationService.GoBackAsync();
        }

        private async Task Submit()
        {
            await ShowLoading("Updating your contact details...");
            try
            {
                // Each entry is a flag for whether that field changed, not the value itself. For
                // example, a stored surname "Smith" confirmed as "Smith" gives false, while
                // "Smyth" gives true. The email is compared with the stored Username because
                // Completed writes the email there.
                var analyticsContent = new Dictionary<string, object>
                {
                    { "FirstName", _userService.FirstName != FirstName },
                    { "Surname", _userService.Surname != Surname },
                    { "MobileNumber", _userService.MobileNumber != MobileNumber },
                    { "MobileCode", _userService.MobilePrefix != MobileCode },
                    { "EmailAddress", _localAppSettings.Username != EmailAddress },
                };
                _analyticsService.TrackEvent("Submit Contact Details Update", analyticsContent);

                // All six values are sent together, including the ones the user did not change.
                var result = await _contactDetailsService.UpdateContactDetails(IdNumber,
                                                                               FirstName,
                                                                               Surname,
                                                                               EmailAddress,
                                                                               MobileCode,
                                                                               MobileNumber);

                // A reported failure goes to the error popup with BackToRoot behaviour. The return
                // stops the success page from also being pushed. Loading is hidden first so the
                // overlay does not stay above the error.
                if (result.ReturnStatus == ServiceResponseStatus.Unsuccessful)
                {
                    await HideLoading();
                    await _navigationService.ShowErrorAsync("", "Update contact details", "We are unable to update your contact details at this time. Please try again later.", PageBehaviour.BackToRoot);
                    return;
                }

                // On this success path the loading overlay is hidden right before the
                // success view is pushed.
                await HideLoading();

                // The user stays on the success page until its continue button runs _onCompleted.
                // Until then the stored user data still holds the old values.
                await _navigationService.NavigateAsync<SuccessView>(
                    parameters: new NavigationParameters
                    {
                        { "ContinueButtonText", "DONE" },
                        { "PageTitle", "Contact details updated" },
                        { "Heading", "Details changed" },
                        { "Message", "Your details have been updated successfully" },
                        { "HasNavigationBar", true },
                        { "OnContinue", _onCompleted }
                    });
            }
            catch (Exception ex)
            {
                // Thrown exceptions from the analytics call, the update call or the success
                // navigation all end here. The overlay is hidden before the error page is shown.
                await HideLoading();

                Log.Error(ex, "Error updating contact details.");

                // Unlike the unsuccessful-status branch, this tells the user to phone the call
                // centre. The continue callback goes back one page using this view model's
                // navigation service.
                await _navigationService.NavigateAsync<ErrorView>(parameters: new NavigationParameters
                {
                    { "ContinueButtonText", "DONE" },
                    { "Heading", $"In order to proceed your contact details needs to be updated. Please call our call centre on {CallOUTHelper.GetCallCaltazoNumber(_localAppSettings.IsClient, _policyService.ContainsNamibianPolicy)} or use the in-app call option." },
                    { "Message", string.Empty },
                    { "OnContinue", new Func<INavigationService, Task>(async (navigationService) => await _navigationService.GoBackAsync()) }
                });
            }
        }

        /// <summary>
        /// Commits the confirmed values to the user service and local settings so the rest of the
        /// app sees them. It runs only through the success page's continue action.
        /// </summary>
        private async Task Completed(INavigationService navigationService)
        {
            _userService.FirstName = FirstName;
            _userService.Surname = Surname;
            _userService.MobilePrefix = MobileCode;
            _userService.MobileNumber = MobileNumber;
            _localAppSettings.Username = EmailAddress;

            // The stored values are written before navigating to the root, so pages revealed by
            // the navigation can already read the new data.
            await navigationService.GoBackToRootAsync();
            _analyticsService.TrackEvent("Edit contact details success");
            // Subscribers to ProfileUpdateEvent are notified last, after the state update and the
            // navigation, so they read the new values when they handle it.
            _eventAggregator.GetEvent<ProfileUpdateEvent>().Publish();
        }
    }
}
