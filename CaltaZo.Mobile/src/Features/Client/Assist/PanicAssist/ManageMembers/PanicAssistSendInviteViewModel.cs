/*
 * Lets the user build a short list of panic-assist invitees from the phone's contacts, edit or
 * remove them, and then send each one to the invitee service. Initialize records how many invites
 * were already sent, and that count plus the pending list is held under a cap of three. Every add,
 * update and remove rebuilds InvitedMembersList as a new list sorted by ListValue and recomputes
 * CanAddMoreMembers. Confirming opens InviteConfirmationView with the list and a callback; only
 * when that callback runs does SendInvitation post the invitees one at a time, show an error
 * screen for each failure and then navigate three levels back.
 */
using Newtonsoft.Json;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.LocalStorage;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using CaltaZo.Mobile.Services.Contacts;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist.ManageMembers
{
    public class PanicAssistSendInviteViewModel : BaseViewModel, IInitialize
    {
        #region Fields

        private readonly INavigationService _navigationService;
        private readonly IPanicAssistanceInviteeService _panicAssistanceInviteeService;
        private readonly IPanicAssistUserService _panicAssistUserService;
        private readonly IContactsService _contactListService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IPageDialogService _pageDialogService;

        /// <summary>
        /// Pending invitees not yet sent. Each change assigns a new list instance, so the change
        /// goes through the property setter rather than only mutating the existing list in place.
        /// </summary>
        private List<Invitee> _invitedMembersList;
        /// <summary>
        /// Invites already sent before this screen opened, read from the "TotalInvitees" parameter;
        /// it counts toward the cap of three.
        /// </summary>
        private int _totalInvitesSent;
        private bool _canAddMoreMembers;

        #endregion

        #region Public Properties

        public List<Invitee> InvitedMembersList
        {
            get => _invitedMembersList;
            set => SetProperty(ref _invitedMembersList, value);
        }

        public bool CanAddMoreMembers
        {
            get => _canAddMoreMembers;
            set => SetProperty(ref _canAddMoreMembers, value);
        }

        public ICommand ConfirmSendInviteCommand { get; }
        public ICommand AddContactCommand { get; }
        public ICommand UpdateContactCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand RemoveContactCommand { get; }

        #endregion

        #region Constructors

        public PanicAssistSendInviteViewModel(IContactsService contactsService, IAnalyticsService analyticsService,
            INavigationService navigationService,
            IPanicAssistanceInviteeService panicAssistanceInviteeService,
            IPanicAssistUserService panicAssistUserService, IPageDialogService pageDialogService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _contactListService = contactsService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _panicAssistanceInviteeService = panicAssistanceInviteeService;
            _panicAssistUserService = panicAssistUserService;
            _pageDialogService = pageDialogService;
            ConfirmSendInviteCommand = new AsyncCommand(ConfirmSendInvite);
            CancelCommand = new AsyncCommand(Cancel);
            // Only adding is guarded by the cap; updating replaces an entry and leaves the count
            // unchanged, so it has no guard.
            AddContactCommand = new AsyncCommand<Invitee>(AddFromPhoneBook, (invitee) => CanExecute());
            UpdateContactCommand = new AsyncCommand<Invitee>(AddFromPhoneBook);
            RemoveContactCommand = new Command<Invitee>(RemoveContact);
        }

        /// <summary>
        /// Example: 2 already sent and 0 pending gives 2 &lt; 3, so adding is allowed; 2 sent and 1
        /// pending gives 3, so it is blocked. A null list counts as nothing pending.
        /// </summary>
        private bool CanExecute()
        {
            if (InvitedMembersList == null)
                return true;

            return _totalInvitesSent + InvitedMembersList.Count < 3;
        }
        #endregion

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackScreen("Panic Send Invite Screen", GetType());
            // Null parameters fall back to 0 already sent.
            _totalInvitesSent = parameters?.GetValue<int>("TotalInvitees") ?? 0;
            InvitedMembersList = new List<Invitee>();
            CanAddMoreMembers = _totalInvitesSent + InvitedMembersList.Count < 3;
        }

        [JsonIgnore]
        public bool HasPermissions { get; set; }

        private void AddContact(PhoneContact contact)
        {
            if (InvitedMembersList == null)
                InvitedMembersList = new List<Invitee>();

            // Both branches give Count + 1, so with two entries the new one gets 3. Removals do
            // not renumber, so values can repeat: removing the entry with 1 from [1,2] leaves [2],
            // and the next add also gets 2. The stable OrderBy then keeps insertion order among
            // equal values.
            var listValue = InvitedMembersList.Count == 0 ? 1 : InvitedMembersList.Count + 1;

            InvitedMembersList.Add(new Invitee
            {
                Name = contact.FirstName, CellphoneNumber = contact.ContactNumber, Surname = contact.Surname, ListValue = listValue
            });

            var orderedList = InvitedMembersList.OrderBy(x => x.ListValue).ToList();

            InvitedMembersList = new List<Invitee>(orderedList);
            CanAddMoreMembers = _totalInvitesSent + InvitedMembersList.Count < 3;
        }

        private void UpdateContact(Invitee oldInvitee, PhoneContact contact)
        {
            // Keeps the old ListValue so the replacement sorts into the same position the old
            // entry held.
            var newInvitee = new Invitee { Name = contact.FirstName, Surname = contact.Surname, CellphoneNumber = contact.ContactNumber, ListValue = oldInvitee.ListValue};

            // If oldInvitee is not found, Remove changes nothing and the new entry is still added,
            // which grows the list.
            InvitedMembersList.Remove(oldInvitee);
            InvitedMembersList.Add(newInvitee);

            var orderedList = InvitedMembersList.OrderBy(x => x.ListValue).ToList();

            InvitedMembersList = new List<Invitee>(orderedList);
            CanAddMoreMembers = _totalInvitesSent + InvitedMembersList.Count < 3;
        }

        private async Task Cancel()
        {            
            await _navigationService.GoBackAsync();
            _analyticsService.TrackEvent("PA - Cancel from send invite");
        }

        /// <summary>
        /// With a null invitee the picked contact is appended; otherwise it replaces that invitee.
        /// Permission is checked first and requested only if it is missing.
        /// </summary>
        private async Task AddFromPhoneBook(Invitee invitee = null)
        {
            // Perform some permission checks
            if (_contactListService.RequiresPermissionsToPickContact)
            {
                HasPermissions = await _contactListService.HasPermissionsAsync();
                if (!HasPermissions)
                {
                    HasPermissions = await _contactListService.RequestPermissionsAsync();
                }
            }
            else
            {
                HasPermissions = true;
            }

            // Recorded whether or not permission was granted.
            _analyticsService.TrackEvent("PA - Pick Contact", new Dictionary<string, object> { { "Has Permissions", HasPermissions.ToString() } });

            if (HasPermissions)
            {
                try
                {
                    var contact = await _contactListService.PickContactAsync();
                    // A null contact leaves the list untouched.
                    if (contact != null)
                    {
                        if (invitee != null)
                            UpdateContact(invitee, contact);
                        else
                            AddContact(contact);
                    }
                }
                catch (Exception ex)
                {
                    // Both permission handling and the pick are outside or inside this try
                    // respectively; only failures from picking or from updating the list reach
                    // this handler.
                    Log.Error("Error adding contact from phone book.");
                    await _navigationService.ShowErrorAsync(ex, "PA - Error adding from phone book");
                }
            }
        }

        private void RemoveContact(Invitee invitee)
        {
            // The list is rebuilt and re-sorted after removal so the setter receives a new
            // instance and CanAddMoreMembers is recomputed.
            InvitedMembersList.Remove(invitee);
            var newList = new List<Invitee>(InvitedMembersList);

            var orderedList = newList.OrderBy(x => x.ListValue).ToList();

            InvitedMembersList = new List<Invitee>(orderedList);
            CanAddMoreMembers = _totalInvitesSent + InvitedMembersList.Count < 3;
        }

        private async Task ConfirmSendInvite()
        {
            // Blocks navigation when any invitee is incomplete; an empty list passes because All
            // is true on no elements.
            if (!ValidData())
            {
                await _pageDialogService.DisplayAlertAsync("Attention", "Please make sure all invitee information has been filled in.", "OK");
                return;
            }

            // Reads InvitedMembersList when invoked, not when created, so any change made to the
            // list before the callback runs is what gets sent.
            async Task ContinueAction(INavigationService navigationService)
            {
                await SendInvitation(InvitedMembersList, navigationService);
            }

            var navigationParameters = new NavigationParameters
            {
                { "Invitees", InvitedMembersList },
                { "OnContinue", (Func<INavigationService, Task>)ContinueAction },
            };

            // Sending happens only if the confirmation page invokes OnContinue with its own
            // navigation service.
            await _navigationService.NavigateAsync<InviteConfirmationView>(navigationParameters);
        }

        private bool ValidData()
        {
            // Each invitee needs a non-blank name and a cellphone number longer than 9 characters,
            // so a 10-character number passes and a 9-character one fails.
            if (InvitedMembersList != null)
                return InvitedMembersList.All(invitee => !string.IsNullOrWhiteSpace(invitee.Name) && !string.IsNullOrWhiteSpace(invitee.CellphoneNumber) && invitee.CellphoneNumber.Length > 9);

            return false;
        }

        public async Task SendInvitation(List<Invitee> invitees, INavigationService navService)
        {
            try
            {
                // The loading indicator is hidden on both the success path and the exception path.
                await ShowLoading("Sending the invitation...");

                // Every request in the loop uses the same user detail id and subscription id
                // fetched here.
                UserAuraInfo localPanicAssistInfo = await _panicAssistUserService.GetLocalUserAuraInformation();

                foreach (var invitee in invitees)
                {
                    // Invitees are posted one at a time and awaited in order, each as a new record
                    // (id 0) with Created status and trimmed name and surname.
                    var response = await _panicAssistanceInviteeService.AddInvitee(new SaveInviteeRequest
                    {
                        InviteeId = 0,
                        AuraUserId = localPanicAssistInfo.UserAuraDetailId,
                        CellphoneNumber = invitee?.CellphoneNumber,
                        Name = invitee?.Name?.Trim(),
                        Surname = invitee?.Surname?.Trim(),
                        Status = InviteeStatus.Created,
                        SubscriptionId = localPanicAssistInfo.SubscriptionId
                    });

                    // A null response, or a failure with no message, shows a generic message built
                    // from the invitee's name; a failure with a message shows the service's text.
                    // In both cases the loop then moves on to the next invitee.
                    if (response == null || (!response.IsSuccessful && string.IsNullOrEmpty(response.Message)))
                    {
                        await _navigationService.NavigateAsync<ErrorView>(new NavigationParameters
                        {
                            { "ContinueButtonText", "DONE" },
                            { "Heading", "Unable to send invite." },
                            { "Message", "We are unable to send " + invitee?.Name + " " + invitee?.Surname + " at this time." },
                            {
                                "OnContinue", new Func<INavigationService, Task>((INavigationService navigationService) =>
                                {
                                    return navigationService.GoBackAsync();
                                })
                            },
                        });
                    }

                    else if (!response.IsSuccessful)
                    {
                        await _navigationService.NavigateAsync<ErrorView>(new NavigationParameters
                        {
                            { "ContinueButtonText", "DONE" },
                            { "Heading", "Unable to send invite" },
                            { "Message", response.Message },
                            {
                                "OnContinue", new Func<INavigationService, Task>((INavigationService navigationService) =>
                                {
                                    return navigationService.GoBackAsync();
                                })
                            },
                        });
                    }
                }

                // Reached after every invitee has been attempted, whether or not some of them
                // failed.
                await HideLoading();
                _analyticsService.TrackEvent("Panic Send Invite success");
                // Pops three pages relative to the navigation service passed in by the
                // confirmation page, not the one injected into this view model.
                await navService.NavigateAsync("../../../");
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining invitees from being sent and shows an error
                // screen instead.
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, "Add invitee error");
            }
        }
    }
}
