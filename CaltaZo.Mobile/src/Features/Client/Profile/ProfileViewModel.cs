/*
 * Backs the profile screen. It exposes the user's name, an image resource name and a list of menu
 * cards, and it wires commands that open the username, password, contact and banking screens. The
 * menu always holds a contact card, and clients also get a banking card. De-registration runs in
 * three stages: a confirmation dialog whose secondary button invokes DeRegisterDialog, an account
 * service request shown under a loading overlay, then a success page whose continue action signs
 * the user out and resets navigation to the login page. When a client opens contact details, the
 * view model subscribes to ProfileUpdateEvent so the name refreshes once on update and then
 * unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.ContactDetails;
using CaltaZo.Mobile.Features.Client.Banking;
using CaltaZo.Mobile.Features.Security;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Account;
using CaltaZo.Mobile.Services.Dialogs;
using CaltaZo.Mobile.Services.Settings;
using CaltaZo.Mobile.Services.User;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Framework;

namespace CaltaZo.Mobile.Features.Client.Profile
{
    public class ProfileViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IEventAggregator _eventAggregator;
        private readonly ILocalAppSettings _appSettings;
        private List<ProfileMenuItemViewModel> _menuItems;
        private readonly IAnalyticsService _analyticsService;
        private readonly UserService _userService;
        private readonly ICustomDialogService _customDialogService;
        /// <summary>
        /// Image resource name used until ProfileImage is set; nothing in this class assigns it.
        /// </summary>
        private string _profileImage = "default_profile_picture";
        private readonly AccountService _accountService;
        private string _firstName;
        private string _surname;
        /// <summary>
        /// Set in GoToContactDetails when a client opens contact details, and used by
        /// UpdateNameAndSurname to remove that same subscription.
        /// </summary>
        private SubscriptionToken _updateEventSubscriptionToken;
        /// <summary>
        /// Held as a Func&lt;INavigationService, Task&gt; so it can travel in the dialog
        /// parameters; the navigation service argument is ignored and DeRegisterDialog runs with
        /// this view model's own services.
        /// </summary>
        private readonly Func<INavigationService, Task> _onDeRegisterDialog;

        public ICommand ChangeUserNameCommand { get; }
        public ICommand ChangePasswordCommand { get; }
        public ICommand DeRegisterProfileCommmand { get; }
        public ICommand CallCommand { get; }
        public ICommand ContactDetailsCommand { get; }

        public ProfileViewModel(AccountService accountService,
            UserService userService,
            PolicyService policyService,
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IEventAggregator eventAggregator,
            IPopupNavigation popupNavigation,
            ILocalAppSettings appSettings,
            ICustomDialogService customDialogService) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
            _userService = userService;
            _navigationService = navigationService;
            _eventAggregator = eventAggregator;
            _appSettings = appSettings;
            _customDialogService = customDialogService;
            _accountService = accountService;

            // The name is read from UserService once here; after construction only
            // UpdateNameAndSurname refreshes it.
            FirstName = _userService.FirstName;
            Surname = _userService.Surname;

            ChangeUserNameCommand = new AsyncCommand(ChangeUserName);
            ChangePasswordCommand = new AsyncCommand(ChangePassword);
            // The lambda reads IsClient and ContainsNamibianPolicy when the command runs, not at
            // construction, so later changes to either are picked up.
            CallCommand = new AsyncCommand(() => CallOUTHelper.CallCaltaZo(_appSettings.IsClient, policyService.ContainsNamibianPolicy));
            ContactDetailsCommand = new AsyncCommand(GoToContactDetails);
            DeRegisterProfileCommmand = new AsyncCommand(DeRegisterProfile);

            _onDeRegisterDialog = _ => DeRegisterDialog();

            // List order is card order: the contact card comes first, and the banking card follows
            // for clients. A non-client sees one card and a client sees two.
            _menuItems = new List<ProfileMenuItemViewModel>
            {
                GetContactMenuItem()
            };

            if (_appSettings.IsClient)
            {
                _menuItems.Add(GetBankingMenuItem());
            }
        }

        private ProfileMenuItemViewModel GetBankingMenuItem()
        {
            // CustomCommand and AddNewBankCommand both open the add-banking screen, so the card
            // view can bind either one. ViewOrEditCommand opens the existing details.
            return new ProfileMenuItemViewModel
            {
                ViewOrEditCommand = new AsyncCommand(GoToBankingDetails),
                CustomCommand = new AsyncCommand(GoToAddBankingDetails),
                IsBankingCard = true,
                Icon = Icons.EditBankingDetails,
                Heading = "Banking details",
                Description = $"View and edit your banking details used{Environment.NewLine}to pay for your policies.",
                AddNewBankCommand = new AsyncCommand(GoToAddBankingDetails)
            };
        }

        private ProfileMenuItemViewModel GetContactMenuItem()
        {
            var description = "View and edit your contact details";
            return new ProfileMenuItemViewModel
            {
                ViewOrEditCommand = new AsyncCommand(GoToContactDetails),
                Icon = Icons.EditContactDetails,
                Heading = "Contact details",
                Description = _appSettings.IsClient ? $"{description}{Environment.NewLine}relating to your policies." : $"{description}."
            };
        }

        public string FirstName
        {
            get => _firstName;
            set => SetProperty(ref _firstName, value);
        }

        public string Surname
        {
            get => _surname;
            set => SetProperty(ref _surname, value);
        }

        public string ProfileImage
        {
            get => _profileImage;
            set => SetProperty(ref _profileImage, value);
        }

        public List<ProfileMenuItemViewModel> MenuItems
        {
            get => _menuItems;
            set => SetProperty(ref _menuItems, value);
        }

        private async Task ChangeUserName()
        {
            _analyticsService.TrackEvent("Reset Username");
            await _navigationService.NavigateAsync<ResetUserNameView>();
        }

        private async Task ChangePassword()
        {
            _analyticsService.TrackEvent("Reset Password");
            await _navigationService.NavigateAsync<ResetPasswordView>();
        }

        private Task DeRegisterProfile()
        {
            _analyticsService.TrackEvent("Deregister Profile");

            // These keys are handed to the dialog registered as "CustomDialog". The
            // "_secondaryButtonAction" entry carries the de-register callback, tying the request
            // to the DE-REGISTER button, and each button has its own analytics event name.
            var parameters = new Prism.Services.Dialogs.DialogParameters
            {
                { "Title", "Note" },
                { "Message", $"This request will delete your login profile to the CaltaZo app, CaltaZo client portal and SytaNex platforms.\n \nThis request will not delete your CaltaZo policy. In order to cancel your policy please contact {AppSettings.TelephoneNumbers.PhoneClientCare}." },
                { "PrimaryButtonText", "CANCEL" },
                { "PrimaryButtonAnalyticsEvent", "Deregister Profile Cancelled" },
                { "SecondaryButtonText", "DE-REGISTER" },
                { "SecondaryButtonAnalyticsEvent", "Deregister Profile Confirmed" },
                { "_secondaryButtonAction", _onDeRegisterDialog }
            };

            return _customDialogService.ShowDialogAsync("CustomDialog", parameters);
        }

        private async Task DeRegisterDialog()
        {
            // The overlay is hidden on both paths. On failure the catch hides it, shows the error
            // and returns without navigating. On success it is hidden before the success page
            // opens.
            await ShowLoading("Requesting...");

            DeregisterRequestResult result;
            try
            {
                // The request sends the title, names and mobile number from UserService. Its
                // result supplies the reference number shown on the success page.
                result = await _accountService.DeregisterProfile(_userService.Title,
                                                                 _userService.FirstName,
                                                                 _userService.Surname,
                                                                 _userService.MobilePrefix,
                                                                 _userService.MobileNumber);
            }
            catch (Exception ex)
            {
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, "De-register");
                return;
            }

            await HideLoading();

            await NavigateToSuccessView(result);
        }

        private Task<INavigationResult> NavigateToSuccessView(DeregisterRequestResult result)
        {
            // result.MessageNumber is shown as the reference number. OnContinue is passed as a
            // Func<INavigationService, Task> for the success page to call; its service argument is
            // unused and navigation goes through this view model's service.
            var navigationParameters = new NavigationParameters
            {
                { "ContinueButtonText", "DONE" },
                { "PageTitle", "De-register" },
                { "Heading", "Request sent" },
                { "Message", "Your request to de-register your CaltaZo login profile has been received and an agent will contact you shortly."},
                { "HasNavigationBar", false },
                { "ReferenceNumber", result.MessageNumber },
                { "ShowReferenceNumber", true },
                {
                    "OnContinue", new Func<INavigationService, Task>(async service =>
                    {
                        await ShowLoading("Signing user out...");
                        try
                        {
                            _userService.SignOutAsync();
                            await HideLoading();
                            // In Prism, a URI that starts with "/" replaces the whole navigation
                            // stack, so after sign-out the user cannot go back to the profile.
                            await _navigationService.NavigateAsync("/NavigationPage/LoginPage");
                        }
                        catch (Exception ex)
                        {
                            await HideLoading();
                            await _navigationService.ShowErrorAsync(ex, "Sign out", "Error signing user out");
                        }
                    })
                }
            };

            return _navigationService.NavigateAsync<SuccessView>(navigationParameters);
        }

        private async Task GoToBankingDetails()
        {
            // The overlay stays up until the navigation task completes, then is hidden.
            await ShowLoading("Loading...");
            _analyticsService.TrackEvent("Banking Details");
            await _navigationService.NavigateAsync<BankingDetailsView>();
            await HideLoading();
        }

        private async Task GoToContactDetails()
        {
            // The analytics event becomes either "Client Contact Details" or "NonClient Contact
            // Details".
            var user = _appSettings.IsClient ? "Client" : "NonClient";
            _analyticsService.TrackEvent($"{user} Contact Details");

            if (_appSettings.IsClient)
            {
                // A new subscription is taken on each client visit and delivered on the UI thread,
                // because the handler sets bound properties. The handler removes it after the
                // first event.
                _updateEventSubscriptionToken = _eventAggregator.GetEvent<ProfileUpdateEvent>().Subscribe(UpdateNameAndSurname, ThreadOption.UIThread);
                await _navigationService.NavigateAsync<EmbeddedContactDetailsView>(null, true);
            }
            else
            {
                await _navigationService.NavigateAsync<EditContactDetailsView>();
            }
        }

        private async Task GoToAddBankingDetails()
        {
            _analyticsService.TrackEvent("Add Banking Details");
            // Failure is read from the returned navigation result, and its Exception is passed to
            // the error display with a generic retry message.
            var result = await _navigationService.NavigateAsync<AddBankingDetailsView>();

            if (!result.Success)
            {
                await _navigationService.ShowErrorAsync(result.Exception, "Banking Details Error", "Your request could not be completed. Please try again.");
            }
        }

        /// <summary>
        /// Prism calls this when navigating to the view model. The cast assumes the injected
        /// analytics service is a CombinedAnalyticsService and throws InvalidCastException if it is
        /// another implementation. The route is set before the view event is tracked.
        /// </summary>
        public void Initialize(INavigationParameters parameters)
        {
            ((CombinedAnalyticsService)_analyticsService).NavigationRoute = "profile_view";
            _analyticsService.TrackContentViewEvent("Profile View", "Profile");
        }

        /// <summary>
        /// Handles ProfileUpdateEvent by re-reading the name from UserService and dropping the
        /// subscription stored in _updateEventSubscriptionToken, so each contact-details visit
        /// refreshes the name once.
        /// </summary>
        private void UpdateNameAndSurname()
        {
            FirstName = _userService.FirstName;
            Surname = _userService.Surname;
            _eventAggregator.GetEvent<ProfileUpdateEvent>().Unsubscribe(_updateEventSubscriptionToken);
        }
    }
}
