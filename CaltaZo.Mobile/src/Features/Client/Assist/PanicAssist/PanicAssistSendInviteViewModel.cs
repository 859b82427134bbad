/*
 * Collects a person's name, optional surname and mobile number, typed in or taken from the device
 * contact picker, and sends that person an invitation to register for Panic Assistance. The
 * confirm command checks the annotated properties and asks the user to confirm before calling
 * SendInvitation. SendInvitation reads the local user's details, builds a SaveInviteeRequest and
 * passes it to the invitee service while a loading overlay is shown. A failed response opens an
 * ErrorView page with either a generic message or the server's message. On success it shows an
 * alert, publishes the new invitee through the event aggregator and navigates back one level.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Events;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Services.Contacts;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using Serilog;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    public class PanicAssistSendInviteViewModel : BaseViewModel, Prism.Navigation.IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IPanicAssistanceInviteeService _panicAssistanceInviteeService;
        private readonly IPanicAssistUserService _panicAssistUserService;
        private readonly IContactsService _contactListService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPageDialogService _pageDialogService;
        private readonly IEventAggregator _eventAggregator;
        private string _name;
        private string _surname;
        private string _mobileNumber;

        public ICommand ConfirmSendInviteCommand { get; }
        public ICommand AddContactCommand { get; }
        public ICommand CancelCommand { get; }

        public PanicAssistSendInviteViewModel(
            IContactsService contactsService,
            IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPanicAssistanceInviteeService panicAssistanceInviteeService,
            IPanicAssistUserService panicAssistUserService,
            IPageDialogService pageDialogService,
            IPopupNavigation popupNavigation,
            IEventAggregator eventAggregator
        ) : base(popupNavigation)
        {
            _contactListService = contactsService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _panicAssistanceInviteeService = panicAssistanceInviteeService;
            _panicAssistUserService = panicAssistUserService;
            _eventAggregator = eventAggregator;
            _pageDialogService = pageDialogService;

            // Each command wraps one of the private async handlers below, so the view binds to
            // commands and never calls these methods directly.
            ConfirmSendInviteCommand = new AsyncCommand(ConfirmSendInvite);
            CancelCommand = new AsyncCommand(Cancel);
            AddContactCommand = new AsyncCommand(AddFromPhoneBook);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Prism calls Initialize when the page is navigated to, so the screen is tracked once
            // per visit.
            _analyticsService.TrackScreen("Panic Send Invite Screen", GetType());
        }

        /// <summary>
        /// Name is trimmed without a null check, so this should only be read once Name is set;
        /// Surname may be null. For example, Name " Ann " and Surname null give "Ann " and the
        /// final Trim makes it "Ann".
        /// </summary>
        public string NameSurname => $"{Name.Trim()} {Surname?.Trim()}".Trim();

        [Required(ErrorMessage = "Please enter name")]
        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string Surname
        {
            get => _surname;
            set => SetProperty(ref _surname, value);
        }

        [Required(ErrorMessage = "A mobile number is required")]
        [Validation.MobileNumber(ErrorMessage = "A valid mobile number is required")]
        public string MobileNumber
        {
            get => _mobileNumber;
            set => SetProperty(ref _mobileNumber, value);
        }

        /// <summary>
        /// JsonIgnore keeps this flag out of any JSON serialization of the view model.
        /// </summary>
        [JsonIgnore]
        public bool HasPermissions { get; set; }

        /// <summary>
        /// Overwrites all three fields from the picked contact, replacing typed values even when
        /// the contact's value is null.
        /// </summary>
        void PopulateContact(PhoneContact contact)
        {
            Name = contact.FirstName;
            Surname = contact.Surname;
            MobileNumber = contact.ContactNumber;
        }

        private async Task Cancel()
        {
            // The cancel event is tracked only after the back navigation has completed.
            await _navigationService.GoBackAsync();
            _analyticsService.TrackEvent("PA - Cancel from send invite");
        }

        private async Task AddFromPhoneBook()
        {
            // When the platform needs permission, the current grant is checked first and the user
            // is prompted only if it is missing; otherwise access is treated as granted.
            if (_contactListService.RequiresPermissionsToPickContact)
            {
                HasPermissions = await _contactListService.HasPermissionsAsync();
                if (!HasPermissions)
                    HasPermissions = await _contactListService.RequestPermissionsAsync();
            }
            else
            {
                HasPermissions = true;
            }

            // Logged whether or not permission was obtained, with the flag sent as "True" or
            // "False".
            _analyticsService.TrackEvent("PA - Pick Contact", new Dictionary<string, object>
            {
                {"Has Permissions", HasPermissions.ToString()}
            });

            if (HasPermissions)
            {
                try
                {
                    var result = await _contactListService.PickContactAsync();
                    // A null result leaves the current fields unchanged.
                    if (result != null)
                        PopulateContact(result);
                }
                catch (Exception ex)
                {
                    // The exception is not attached to this log entry; it is passed to
                    // ShowErrorAsync on the next line instead.
                    Log.Error("Error adding contact from phone book.");
                    await _navigationService.ShowErrorAsync(ex, "PA - Error adding from phone book");
                }
            }
        }

        private async Task ConfirmSendInvite()
        {
            // Invalid input returns before any dialog or network call is made.
            if (!ValidateProperties())
                return;

            // DisplayAlertAsync returns true only when "Yes" is tapped.
            var confirmed = await _pageDialogService.DisplayAlertAsync("Confirm?",
                $"Are you sure you want to invite {NameSurname} to register for Panic Assistance?", "Yes", "No");

            if (confirmed)
            {
                await SendInvitation();
            }
        }

        /// <summary>
        /// Public and does no validation of its own; within this class it runs only after
        /// ConfirmSendInvite has validated and the user has confirmed.
        /// </summary>
        public async Task SendInvitation()
        {
            try
            {
                await ShowLoading("Sending the invitation...");

                // The owner id and subscription id for the request come from the locally stored
                // user information.
                var userinfo = await _panicAssistUserService.GetLocalUserAuraInformation();

                // A new invitee is sent with InviteeId 0 and status Created, using the trimmed
                // name and the mobile number as entered.
                var request = new SaveInviteeRequest()
                {
                    InviteeId = 0,
                    AuraUserId = userinfo.UserAuraDetailId,
                    CellphoneNumber = MobileNumber,
                    Name = Name.Trim(),
                    Surname = Surname?.Trim(),
                    Status = InviteeStatus.Created,
                    SubscriptionId = userinfo.SubscriptionId
                };

                var response = await _panicAssistanceInviteeService.AddInvitee(request);

                await HideLoading();

                // A null response, or a failure with no message, gets generic text naming the
                // invitee. For example, IsSuccessful false with Message "" takes this branch,
                // while IsSuccessful false with Message "Already invited" falls through to the
                // next branch and shows that text.
                if (response == null || (!response.IsSuccessful && string.IsNullOrEmpty(response.Message)))
                {
                    await _navigationService.NavigateAsync<ErrorView>(new NavigationParameters()
                    {
                        {"ContinueButtonText", "DONE"},
                        {"Heading", "Unable to send invite."},
                        {"Message", $"We are unable to send {NameSurname} at this time."},
                        {"OnContinue", new Func<INavigationService, Task>((navigationService) =>
                        {
                            // ErrorView runs this callback when DONE is tapped, which pops the
                            // error page and returns to this screen.
                            return navigationService.GoBackAsync();
                        })}
                    });
                    return;
                }

                if (!response.IsSuccessful)
                {
                    await _navigationService.NavigateAsync<ErrorView>(new NavigationParameters()
                    {
                        {"ContinueButtonText", "DONE"},
                        {"Heading", "Unable to send invite"},
                        {"Message", response.Message},
                        {"OnContinue", new Func<INavigationService, Task>((navigationService) =>
                        {
                            return navigationService.GoBackAsync();
                        })}
                    });
                    return;
                }

                await _pageDialogService.DisplayAlertAsync("Done",
                    $"{NameSurname} will receive an SMS with the details on how to register for Panic Assistance.", "OK");

                _analyticsService.TrackEvent("Panic Send Invite success");

                // Hands the invitee returned by the service to any subscribers of
                // PanicAssistanceInviteeAdded.
                _eventAggregator.GetEvent<PanicAssistanceInviteeAdded>().Publish(response.Invitee);

                // "../" is a relative navigation that removes this page from the stack.
                await _navigationService.NavigateAsync("../");
            }
            catch (Exception ex)
            {
                // The exception may be thrown before the loading overlay was hidden in the try
                // block, so it is hidden here before the error is shown.
                await HideLoading();

                await _navigationService.ShowErrorAsync(ex, "Add invitee error");
            }
        }
    }
}
