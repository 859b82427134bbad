/*
 * Backs the screen where a main member manages the people on their Panic Assistance subscription.
 * It loads invited (pending) members, accepted members and the member limit from the invitee
 * service, and exposes commands to add, remove and resend. Each confirm command stores the tapped
 * invitee in InviteeToAction and asks for confirmation in a dialog. Only on Yes does it call the
 * matching action method, which reads that shared property instead of taking a parameter.
 * Successful removals update the local collections and recompute CanAddMoreMembers, while failures
 * open an error view. Invitees added elsewhere arrive through a Prism event and are appended to
 * the pending list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Events;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.LocalStorage;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using Prism.Common;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using Serilog;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    /// <summary>
    /// PendingInvites and AcceptedInvites stay null until GetInviteeInformation runs. The limit
    /// check, both removal paths and InviteeAdded therefore depend on InitializeAsync having
    /// completed first.
    /// </summary>
    public class PanicAssistManageMembersViewModel : BaseViewModel, IInitializeAsync
    {
        private readonly INavigationService _navigationService;
        private readonly IPanicAssistUserService _panicAssistUserService;
        private readonly IPanicAssistanceInviteeService _panicAssistanceInviteeService;
        private readonly IPageDialogService _pageDialogService;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Lists bound to the view. The removal methods mutate them in place through the fields,
        /// which raises ObservableCollection change notifications without replacing the instances.
        /// </summary>
        private ObservableCollection<Invitee> _pendingInvites;
        private ObservableCollection<Invitee> _acceptedInvites;
        /// <summary>
        /// Upper bound on pending plus accepted members, taken from the server response. It is 0
        /// when the load returned nothing.
        /// </summary>
        private int _maxInvitees;
        private int _inviteesCount;
        private string _headerText;
        private bool _canAddMoreMembers;
        /// <summary>
        /// Invitee chosen by the most recent confirm command. The remove and resend methods read it
        /// after the dialog closes, so it must be set before they run.
        /// </summary>
        private Invitee _inviteeToAction;

        /// <summary>
        /// The three Confirm commands receive the tapped Invitee as their command parameter.
        /// AddMember and MyDetails take none.
        /// </summary>
        public ICommand AddMemberCommand { get; }
        public ICommand MyDetailsCommand { get; }
        public ICommand ConfirmRemoveCommand { get; }
        public ICommand ConfirmRemoveSubscriptionMemberCommand { get; }
        public ICommand ConfirmResendCommand { get; }

        public PanicAssistManageMembersViewModel(
            INavigationService navigationService,
            IPanicAssistUserService panicAssistUserService,
            IPanicAssistanceInviteeService panicAssistanceInviteeService,
            IPageDialogService pageDialogService,
            IAnalyticsService analyticsService,
            IPopupNavigation popupNavigation,
            IEventAggregator eventAggregator) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _panicAssistUserService = panicAssistUserService;
            _panicAssistanceInviteeService = panicAssistanceInviteeService;
            _pageDialogService = pageDialogService;
            _analyticsService = analyticsService;
            AddMemberCommand = new AsyncCommand(AddMember);
            MyDetailsCommand = new AsyncCommand(GoToMyDetails);
            ConfirmRemoveCommand = new AsyncCommand<Invitee>(ConfirmRemoveInvite);
            ConfirmResendCommand = new AsyncCommand<Invitee>(ConfirmResendInvite);
            ConfirmRemoveSubscriptionMemberCommand = new AsyncCommand<Invitee>(ConfirmRemoveSubscriptionMember);
            
            // Lets a member invited on another screen appear in the pending list without reloading
            // everything from the server.
            eventAggregator.GetEvent<PanicAssistanceInviteeAdded>()
                .Subscribe(InviteeAdded);
        }
        private async Task AddMember()
        {
            await _navigationService.NavigateAsync(
                nameof(PanicAssistSendInviteView),
                new NavigationParameters {{"ResendInvite", false}});
        }

        private async Task ConfirmRemoveInvite(Invitee invitee)
        {
            // Stored before the dialog so RemoveContact can read it. Answering No leaves it set
            // but triggers nothing.
            InviteeToAction = invitee;
            var remove = await _pageDialogService.DisplayAlertAsync("Remove Member", "Are you sure you want to remove " + invitee.NameSurname + " from Panic Assistance?" + Environment.NewLine + Environment.NewLine + "Removing a member from your subscription means they won't be able to use Panic Assistance in case of emergency.", "Yes", "No");
            if (remove)
                {
                await RemoveContact();
            }
        }

        /// <summary>
        /// Uses the same confirmation text as for a pending invite, but a Yes routes to
        /// RemoveSubscriptionMember, which only acts on accepted members.
        /// </summary>
        private async Task ConfirmRemoveSubscriptionMember(Invitee invitee)
        {
            InviteeToAction = invitee;
            var remove = await _pageDialogService.DisplayAlertAsync("Remove Member", "Are you sure you want to remove " + invitee.NameSurname + " from Panic Assistance?" + Environment.NewLine + Environment.NewLine + "Removing a member from your subscription means they won't be able to use Panic Assistance in case of emergency.", "Yes", "No");
            if (remove)
            {
                await RemoveSubscriptionMember();
            }
        }

        private async Task ConfirmResendInvite(Invitee invitee)
        {
            InviteeToAction = invitee;
            // The dialog shows both the name and the cellphone number the invitation will be sent
            // to.
            var resendInvite = await _pageDialogService.DisplayAlertAsync("Resend Invite", "Are you sure you want to send " + invitee.NameSurname + " an invitation to Panic Assistance on " + invitee.CellphoneNumber + "?", "Yes", "No");
            if (resendInvite)
            {
                await ResendInvite();
            }
        }

        /// <summary>
        /// Counts pending and accepted members together against the limit. For example, 2 pending +
        /// 2 accepted with MaxInvitees 5 gives 4 &lt; 5, which is true. With 3 accepted it gives 5
        /// &lt; 5, which is false.
        /// </summary>
        private bool CheckCanAddMoreInvitees => PendingInvites.Count + AcceptedInvites.Count < MaxInvitees;

        private async Task RemoveContact()
        {
            try
            {
                if (InviteeToAction != null)
                {
                    // Only an invitee still in the pending list is removed; for anyone else the
                    // method silently does nothing. The loading indicator is shown inside this
                    // check, so it never appears for that case.
                    if (_pendingInvites.Contains(InviteeToAction))
                    {
                        await ShowLoading("Removing invitee...");

                        // The request needs the main member's identifier, read from locally stored
                        // user information rather than from the invitee.
                        var user = await _panicAssistUserService.GetLocalUserAuraInformation();

                        // Only a null response counts as failure here. The subscription-member
                        // path also checks IsSuccessful.
                        var response = await _panicAssistanceInviteeService.RemoveInvitee(new RemoveInviteeRequest
                        {
                            InviteeId = InviteeToAction.InviteeId,
                            Status = InviteeStatus.InviteeRemoved,
                            AuraUserId = user.UserAuraDetailId
                        });

                        // Loading must be hidden by hand before the error view because this method
                        // has no finally block.
                        if (response == null)
                        {
                            await HideLoading();
                            await _navigationService
                                .ShowErrorAsync(
                                    "Remove invitee", 
                                    "Remove invitee failure.", 
                                    "Unable to remove invitee. Please try again.",
                                    PageBehaviour.Pop);
                            return;
                        }

                        // The local list changes only after the server call returns, so a failed
                        // call leaves the screen as it was.
                        _pendingInvites.Remove(InviteeToAction);
                        CanAddMoreMembers = CheckCanAddMoreInvitees;

                        await HideLoading();

                        await _pageDialogService.DisplayAlertAsync("Member Removed",
                            InviteeToAction.NameSurname + " has been removed from your Panic Assistance subscription." + Environment.NewLine + Environment.NewLine + "If you'd like to add someone else, you can do this from the My members' detail screen.",
                            "OK");
                        _analyticsService.TrackEvent("Panic Manage Members Invitee Removed");
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception can occur after ShowLoading, so the indicator is hidden before the
                // error is shown.
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, "Remove invitee", null, null,
                    PageBehaviour.Pop);
            }
        }

        private async Task RemoveSubscriptionMember()
        {
            // Loading is shown outside the try so the finally block hides it on every path. That
            // includes the early return on failure and the case where the invitee is not an
            // accepted member.
            await ShowLoading("Removing member...");
            try
            {
                if (InviteeToAction != null)
                {
                    // Restricts this path to accepted members; pending invites go through
                    // RemoveContact instead.
                    if (_acceptedInvites.Contains(InviteeToAction))
                    {
                        var user = await _panicAssistUserService.GetLocalUserAuraInformation();

                        var response = await _panicAssistanceInviteeService.RemoveSubscriptionMember(new RemoveSubscriptionMemberRequest
                        {
                            AuraUserId = user.UserAuraDetailId,
                            CellphoneNumber = InviteeToAction.CellphoneNumber,
                            InviteeId = InviteeToAction.InviteeId
                        });

                        // Here a response that exists but reports IsSuccessful false is also
                        // treated as a failure.
                        if (response == null || !response.IsSuccessful)
                        {
                            await _navigationService
                                .ShowErrorAsync(
                                    "Remove member",
                                    "Remove member failure.",
                                    "Unable to remove " + InviteeToAction.NameSurname + " from your subscription. Please try again.",
                                    PageBehaviour.Pop);
                            return;
                        }

                        // Removing the member frees a slot, so CanAddMoreMembers is recomputed
                        // straight after.
                        _acceptedInvites.Remove(InviteeToAction);
                        CanAddMoreMembers = CheckCanAddMoreInvitees;

                        // Hidden here so the confirmation dialog appears without the loading
                        // indicator. The finally block calls HideLoading once more after it.
                        await HideLoading();
                        
                        await _pageDialogService.DisplayAlertAsync("Member Removed",
                            InviteeToAction.NameSurname + " has been removed from your Panic Assistance subscription." + Environment.NewLine + Environment.NewLine + "If you'd like to add someone else, you can do this from the My members' detail screen.",
                            "OK");
                        _analyticsService.TrackEvent("Panic Manage Members Subscription membmer Removed");
                    }

                }
            }
            catch (Exception ex)
            {
                await _navigationService.ShowErrorAsync(ex, "Remove subscription member", null, null,
                    PageBehaviour.Pop);
			}
            finally
            {
                await HideLoading();
            }
        }

        /// <summary>
        /// Resending goes through AddInvitee, passing the existing InviteeId, Status Resent and the
        /// user's SubscriptionId. It reads the backing field, which holds the same invitee that
        /// ConfirmResendInvite stored.
        /// </summary>
        private async Task ResendInvite()
        {
            try
            {
                await ShowLoading("Resending the invitation...");
                var user = await _panicAssistUserService.GetLocalUserAuraInformation();
                var response = await _panicAssistanceInviteeService.AddInvitee(new SaveInviteeRequest
                {
                    InviteeId = _inviteeToAction.InviteeId,
                    AuraUserId = user.UserAuraDetailId,
                    CellphoneNumber = _inviteeToAction.CellphoneNumber,
                    Name = _inviteeToAction.Name,
                    Surname = _inviteeToAction.Surname,
                    Status = InviteeStatus.Resent,
                    SubscriptionId = user.SubscriptionId
                });

                // Hidden before any outcome, so each error view or the success dialog appears
                // without the loading indicator.
                await HideLoading();
                // Three outcomes follow. A null response, or a failure with no message, gets a
                // generic error naming the invitee. A failure carrying a message shows that server
                // text. Anything else counts as sent.
                if (response == null || (!response.IsSuccessful && string.IsNullOrEmpty(response.Message)))
                {
                    await _navigationService.NavigateAsync<ErrorView>(new NavigationParameters
                    {
                        {"ContinueButtonText", "DONE"},
                        {"Heading", $"Unable to send invite"},
                        {
                            "Message",
                            $"We are unable to send " + _inviteeToAction.NameSurname + " an invite at this time."
                        },
                        {"OnContinue", new Func<INavigationService, Task>(navigationService => navigationService.GoBackAsync())}
                    });
                    return;
                }
                if (!response.IsSuccessful)
                {
                    await _navigationService.NavigateAsync<ErrorView>(new NavigationParameters
                    {
                        { "ContinueButtonText", "DONE" },
                        { "Heading", "Unable to send invite." },
                        { "Message", response.Message},
                        { "OnContinue", new Func<INavigationService, Task>(navigationService => _navigationService.GoBackAsync())}
                    });
                    return;
                }

                await  _pageDialogService.DisplayAlertAsync("Invite Sent", InviteeToAction.NameSurname + " will receive an SMS with the details on how to register for Panic Assistance.",
                    "OK");
                _analyticsService.TrackEvent("Panic Manage Members Invite Resent");
            }
            catch (Exception ex)
            {
                // An exception can occur after ShowLoading, so the indicator is hidden here too
                // before the error is shown.
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, "Resend invitee error", null, null,
                    PageBehaviour.Pop);
            }
        }

        /// <summary>
        /// Opens the edit-details screen and reports a failed navigation through the error view.
        /// </summary>
        private async Task GoToMyDetails()
        {
            _analyticsService.TrackEvent("Panic Manage Members My Details select");
            await ShowLoading("Retrieving user information...");
            INavigationResult navigationResult;
            // If the previous page is already the edit-details view, going back returns to it
            // instead of pushing a second copy onto the navigation stack.
            if (_navigationService.GetPreviousView().Contains("PanicAssistEditDetailsView")

                )
            {
                navigationResult = await _navigationService.GoBackAsync();
            }
            else
            {
                navigationResult = await _navigationService.NavigateAsync<PanicAssistEditDetailsView>();
            }
            // Hidden before the result is checked, so the error view appears without the loading
            // indicator.
            await HideLoading();

            // Both branches report their outcome through an INavigationResult, and its Exception
            // is passed on to the error view.
            if (!navigationResult.Success)
            {
                await _navigationService.ShowErrorAsync(
                    navigationResult.Exception,
                    "Edit Details Error",
                    "Your request could not be completed. Please try again.",
                    null,
                    PageBehaviour.Pop);
            }

        }

        public ObservableCollection<Invitee> PendingInvites
        {
            get => _pendingInvites;
            set => SetProperty(ref _pendingInvites, value);
        }

        public ObservableCollection<Invitee> AcceptedInvites
        {
            get => _acceptedInvites;
            set => SetProperty(ref _acceptedInvites, value);
        }

        public int MaxInvitees
        {
            get => _maxInvitees;
            set => SetProperty(ref _maxInvitees, value);
        }
        public int InviteeCount
        {
            get => _inviteesCount;
            set => SetProperty(ref _inviteesCount, value);
        }
        public Invitee InviteeToAction
        {
            get => _inviteeToAction;
            set => SetProperty(ref _inviteeToAction, value);
        }

        public string HeaderText
        {
            get => _headerText;
            set => SetProperty(ref _headerText, value);
        }

        public bool CanAddMoreMembers
        {
            get => _canAddMoreMembers;
            set => SetProperty(ref _canAddMoreMembers, value);
        }

        /// <summary>
        /// Runs through Prism's IInitializeAsync when the page is navigated to. It records the
        /// screen view, then loads the member lists that everything else depends on.
        /// </summary>
        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackScreen("Panic Manage Members Screen", GetType());
            await GetInviteeInformation();
        }
        /// <summary>
        /// Handler for the PanicAssistanceInviteeAdded event. It appends to the pending list and
        /// rechecks the limit, so adding the last allowed member (for example reaching 5 of 5)
        /// turns CanAddMoreMembers false.
        /// </summary>
        public void InviteeAdded(Invitee invitee)
        {
            PendingInvites.Add(invitee);
            CanAddMoreMembers = CheckCanAddMoreInvitees;
        }

        /// <summary>
        /// Replaces both collections with new instances through their properties. Bindings
        /// therefore receive a property change rather than item-by-item updates.
        /// </summary>
        public async Task GetInviteeInformation()
        {
            var response = await _panicAssistanceInviteeService.GetInviteesForMainMember();
            // A null response becomes an empty result with MaxInvitees 0. The header then offers
            // up to 0 members, and CanAddMoreMembers is false because 0 < 0 fails.
            if (response == null)
            {
                response = new GetInviteesResponse
                {
                    AcceptedMembers = new List<Invitee>(),
                    InvitedMembers = new List<Invitee>(),
                    MaxInvitees = 0
                };
            }

            // Each list is also checked separately, so a response that omits one of them still
            // yields an empty collection.
            PendingInvites = new ObservableCollection<Invitee>(response.InvitedMembers ?? new List<Invitee>());
            AcceptedInvites = new ObservableCollection<Invitee>(response.AcceptedMembers ?? new List<Invitee>());
            MaxInvitees = response.MaxInvitees;
            // With MaxInvitees 3, for example, the header reads "You can add up to 3 members for
            // free".
            HeaderText = $"You can add up to {MaxInvitees} members for free, as part of your annual subscription.";
            // Computed last, after both collections and MaxInvitees have been assigned, because
            // the check reads all three.
            CanAddMoreMembers = CheckCanAddMoreInvitees;
        }
    }
}
