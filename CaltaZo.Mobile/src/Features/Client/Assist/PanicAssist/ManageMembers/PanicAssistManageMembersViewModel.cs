/*
 * Holds the state and commands for a screen where a main member manages Panic Assistance invitees,
 * split into pending invites and accepted subscription members. InitializeAsync loads both lists
 * and the member cap from the invitee service. Each remove or resend command stores the chosen
 * invitee in InviteeToAction and asks for confirmation: a SuccessView page for pending removals,
 * alert dialogs otherwise. It then calls the service with the local user's aura details and
 * updates the matching collection. CanAddMoreMembers is recomputed after each list change by
 * comparing the combined count with MaxInvitees.
 */
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.Extensions;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.LocalStorage;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist;
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using Prism.Navigation;
using Prism.Services;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist.ManageMembers
{
    [ExcludeFromCodeCoverage]
    public class PanicAssistManageMembersViewModel : BaseViewModel, IInitializeAsync
    {
        #region Private Members
        /// <summary>
        /// The navigation service drives page pushes and pops, and is also the target for error
        /// pages through the ShowErrorAsync extension.
        /// </summary>
        private readonly INavigationService _navigationService;
        private readonly IPanicAssistUserService _panicAssistUserService;
        private readonly IPanicAssistanceInviteeService _panicAssistanceInviteeService;
        private readonly IPageDialogService _pageDialogService;
        private readonly IAnalyticsService _analyticsService;
        private ObservableCollection<Invitee> _pendingInvites;
        private ObservableCollection<Invitee> _acceptedInvites;
        private int _maxInvitees;
        private int _inviteesCount;
        private string _headerText;
        private bool _canAddMoreMembers;
        /// <summary>
        /// Shared hand-off between the confirm methods and the service calls: the confirm step sets
        /// it, and RemoveContact, RemoveSubscriptionMember and ResendInvite read it after the user
        /// agrees.
        /// </summary>
        private Invitee _inviteeToAction;
        /// <summary>
        /// Stored as fields so the same delegates can be passed to SuccessView as its continue and
        /// secondary-button callbacks in ConfirmRemoveInvite.
        /// </summary>
        private readonly Func<INavigationService, Task> _confirmRemoval;
        private readonly Func<INavigationService, Task> _cancelRemoval;
        #endregion
        #region Commands
        public ICommand AddMemberCommand { get; }
        public ICommand MyDetailsCommand { get; }
        #endregion
        public ICommand ConfirmRemoveCommand { get; }
        public ICommand ConfirmRemoveSubscriptionMemberCommand { get; }
        public ICommand ConfirmResendCommand { get; }
        public PanicAssistManageMembersViewModel(INavigationService navigationService,
            IPanicAssistUserService panicAssistUserService,
            IPanicAssistanceInviteeService panicAssistanceInviteeService,
            IPageDialogService pageDialogService,
            IAnalyticsService analyticsService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _panicAssistUserService = panicAssistUserService;
            _panicAssistanceInviteeService = panicAssistanceInviteeService;
            _pageDialogService = pageDialogService;
            _analyticsService = analyticsService;
            // The add and details commands take no parameter, while the three confirm commands
            // below receive the tapped Invitee as their command parameter.
            AddMemberCommand = new AsyncCommand(AddMember);
            MyDetailsCommand = new AsyncCommand(GoToMyDetails);
            ConfirmRemoveCommand = new AsyncCommand<Invitee>(ConfirmRemoveInvite, null);
            ConfirmResendCommand = new AsyncCommand<Invitee>(ConfirmResendInvite, null);
            ConfirmRemoveSubscriptionMemberCommand = new AsyncCommand<Invitee>(ConfirmRemoveSubscriptionMember, null);

            // SuccessView invokes this with its own navigation service, so RemoveContact pops the
            // confirmation page through that instance on success.
            _confirmRemoval = async (INavigationService navService) => {
                await RemoveContact(navService);
            };

            // Ignores the supplied navigation service and pops the confirmation page through the
            // view model's injected one.
            _cancelRemoval = async (INavigationService navService) => {
                await _navigationService.GoBackAsync();
            };
        }

        private async Task AddMember()
        {
            // The combined pending and accepted count is passed on so the invite page knows how
            // many slots are already used.
            int totalContacts = PendingInvites.Count + AcceptedInvites.Count;
            await _navigationService.NavigateAsync(nameof(PanicAssistSendInviteView), new NavigationParameters() { { "ResendInvite", false }, { "TotalInvitees", totalContacts } });
        }

        private async Task ConfirmRemoveInvite(Invitee invitee)
        {
            InviteeToAction = invitee;
            // Removal is not done here; it runs only if the user taps the continue button, which
            // calls _confirmRemoval.
            await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters()
                {
                    { "ContinueButtonText", "REMOVE MEMBER" },
                    { "Heading", "Remove member?" },
                    { "Message", "Removing a member from your subscription means they won't be able to use Panic assistance in case of emergency."},
                    { "HasNavigationBar", true },
                    {"OnContinue", _confirmRemoval},
                    {"OnSecondaryButtonCommand", _cancelRemoval },
                    { "SecondaryButtonText", "CANCEL" },
                    { "HasSecondaryButton", true },
                    { "PageTitle", "" },
                    { "Image", "RemoveInvitee"}
                });
        }

        private async Task ConfirmRemoveSubscriptionMember(Invitee invitee)
        {
            InviteeToAction = invitee;
            // DisplayAlertAsync returns true only for the accept button ("Yes"), so declining
            // leaves the member in place and makes no service call.
            if (await _pageDialogService.DisplayAlertAsync("Remove Member", $"Are you sure you want to remove {invitee.NameSurname} from Panic Assistance?{Environment.NewLine}{Environment.NewLine}Removing a member from your subscription means they won't be able to use Panic Assistance in case of emergency.", "Yes", "No"))
            {
                await RemoveSubscriptionMember();
            }
        }

        private async Task ConfirmResendInvite(Invitee invitee)
        {
            InviteeToAction = invitee;
            // On confirmation the invitee's own stored name and number are reused, so the user
            // cannot edit them here.
            if (await _pageDialogService.DisplayAlertAsync("Resend Invite", $"Are you sure you want to send {invitee.NameSurname} an invitation to Panic Assistance on {invitee.CellphoneNumber}?", "Yes", "No"))
            {
                await ResendInvite();
            }
        }

        /// <summary>
        /// Requires both collections to be loaded by GetInviteeInformation first. Example: 2
        /// pending plus 1 accepted with a cap of 3 gives 3 &lt; 3, which is false.
        /// </summary>
        private bool CheckCanAddMoreInvitees => PendingInvites.Count + AcceptedInvites.Count < MaxInvitees;
        
        private async Task RemoveContact(INavigationService navigationService)
        {
            try
            {
                // Only a pending invitee is handled here. If InviteeToAction is null or already
                // gone from the pending list, the method does nothing, and no loading overlay or
                // page change happens.
                if (InviteeToAction != null && _pendingInvites.Contains(InviteeToAction))
                {
                    await ShowLoading("Removing invitee...");

                    // The request is tied to the locally stored aura user, so removal acts on
                    // behalf of the signed-in main member.
                    UserAuraInfo auraUserInfo = await _panicAssistUserService.GetLocalUserAuraInformation();
                    
                    RemoveInviteeRequest request = new RemoveInviteeRequest()
                    {
                        InviteeId = InviteeToAction.InviteeId,
                        Status = InviteeStatus.InviteeRemoved,
                        AuraUserId = auraUserInfo.UserAuraDetailId
                    };

                    SaveResponse response = await _panicAssistanceInviteeService.RemoveInvitee(request);
                    // Here only a null response counts as failure. A returned response is treated
                    // as success without checking IsSuccessful.
                    if (response == null)
                    {
                        await HideLoading();
                        // PageBehaviour.Pop is passed with the error so the confirmation page is
                        // left after the message.
                        await navigationService.ShowErrorAsync("Remove invitee", "Remove invitee failure.", "Unable to remove invitee. Please try again.", PageBehaviour.Pop);
                        return;
                    }

                    // The local list is updated only after the service call returns, so the screen
                    // stays unchanged when the call fails.
                    _pendingInvites.Remove(InviteeToAction);
                    CanAddMoreMembers = CheckCanAddMoreInvitees;
                    await HideLoading();
                    _analyticsService.TrackEvent("Panic Manage Members Invitee Removed");
                    await navigationService.GoBackAsync();
                }
            }
            catch (Exception exception)
            {
                await HideLoading();
                // Errors are routed through the injected navigation service rather than the one
                // SuccessView passed in.
                await _navigationService.ShowErrorAsync(exception,"Remove invitee");
            }
        }

        private async Task RemoveSubscriptionMember()
        {
            // The overlay is shown before the try block so that the finally block can hide it on
            // an early return and on an exception alike.
            await ShowLoading("Removing member...");

            try
            {
                // Only accepted members are removed here. Pending invites go through RemoveContact
                // instead.
                if (InviteeToAction != null && _acceptedInvites.Contains(InviteeToAction))
                {
                    UserAuraInfo auraUserInfo = await _panicAssistUserService.GetLocalUserAuraInformation();

                    var request = new RemoveSubscriptionMemberRequest
                    {
                        AuraUserId = auraUserInfo.UserAuraDetailId,
                        CellphoneNumber = InviteeToAction.CellphoneNumber,
                        InviteeId = InviteeToAction.InviteeId
                    };

                    SaveResponse response = await _panicAssistanceInviteeService.RemoveSubscriptionMember(request);
                    // Unlike RemoveContact, a response with IsSuccessful false is also treated as
                    // failure.
                    if (response == null || !response.IsSuccessful)
                    {
                        await _navigationService.ShowErrorAsync("Remove member", "Remove member failure.", $"Unable to remove {InviteeToAction.NameSurname} from your subscription. Please try again.", PageBehaviour.Pop);
                        return;
                    }

                    // The item is removed from the bound collection, so the list view updates
                    // without a reload.
                    _acceptedInvites.Remove(InviteeToAction);
                    CanAddMoreMembers = CheckCanAddMoreInvitees;
                    // The overlay is hidden before the alert so it does not cover the dialog; the
                    // finally block hides it again.
                    await HideLoading();

                    await _pageDialogService.DisplayAlertAsync(
                            "Member Removed", 
                            $"{InviteeToAction.NameSurname} has been removed from your Panic Assistance subscription.{Environment.NewLine}{Environment.NewLine}If you'd like to add someone else, you can do this from the My members' detail screen.", 
                            "OK");
                    // The event name string is used as it stands; changing it would split the
                    // analytics data.
                    _analyticsService.TrackEvent("Panic Manage Members Subscription membmer Removed");
                }
            }
            catch (Exception exception)
            {
                await _navigationService.ShowErrorAsync(exception, "Remove subscription member");
            }
            finally
            {
                await HideLoading();
            }
        }

        private async Task ResendInvite()
        {
            try
            {
                // Resending reuses AddInvitee with the existing InviteeId and a Resent status
                // instead of calling a separate endpoint.
                await ShowLoading("Resending the invitation...");

                var auraUserInfo = await _panicAssistUserService.GetLocalUserAuraInformation();

                var saveInviteeRequest = new SaveInviteeRequest
                {
                    InviteeId = _inviteeToAction.InviteeId,
                    AuraUserId = auraUserInfo.UserAuraDetailId,
                    CellphoneNumber = _inviteeToAction.CellphoneNumber,
                    Name = _inviteeToAction.Name,
                    Surname = _inviteeToAction.Surname,
                    Status = InviteeStatus.Resent,
                    SubscriptionId = auraUserInfo.SubscriptionId
                };

                var response = await _panicAssistanceInviteeService.AddInvitee(saveInviteeRequest);

                // The overlay is hidden before any branch, so neither the error pages nor the
                // success alert appear under it.
                await HideLoading();

                // && binds tighter than ||, so this reads as null OR (failed AND no message). A
                // failed response with empty Message gets this generic text, while a failed one
                // carrying text goes to the next branch.
                if (response == null || !response.IsSuccessful && string.IsNullOrEmpty(response.Message))
                {
                    await _navigationService.NavigateAsync<ErrorView>(new NavigationParameters()
                    {
                        { "ContinueButtonText", "DONE" },
                        { "Heading", "Unable to send invite" },
                        { "Message", $"We are unable to send {_inviteeToAction.NameSurname} an invite at this time." },
                        { "OnContinue", new Func<INavigationService, Task>((INavigationService navigationService) => {
                            // The continue callback just pops the error page and returns to this
                            // screen.
                            return navigationService.GoBackAsync();                            
                        }) },
                    });
                }
                else if (!response.IsSuccessful)
                {
                    // Here the server's own failure message is shown as the page body.
                    await _navigationService.NavigateAsync<ErrorView>(new NavigationParameters()
                    {
                        { "ContinueButtonText", "DONE" },
                        { "Heading", "Unable to send invite." },
                        { "Message", response.Message },
                        { "OnContinue", new Func<INavigationService, Task>((INavigationService navigationService) => {
                            return navigationService.GoBackAsync();
                        }) },
                    });
                }
                else
                {
                    // Reached only when IsSuccessful is true. The local lists are left unchanged
                    // because the invitee stays pending.
                    await _pageDialogService.DisplayAlertAsync("Invite Sent", $"{InviteeToAction.NameSurname} will receive an SMS with the details on how to register for Panic Assistance.", "OK");
                    _analyticsService.TrackEvent("Panic Manage Members Invite Resent");
                }
            }
            catch(Exception ex)
            {
                // Hiding again covers exceptions thrown before the hide above was reached.
                await HideLoading();
                await _navigationService.ShowErrorAsync(ex, "Resend invitee error");
            }
        }

        private async Task GoToMyDetails()
        {
            _analyticsService.TrackEvent("Panic Manage Members My Details select");

            await ShowLoading("Retrieving user information...");

            INavigationResult navigationResult;

            // If the details page is directly below this one, the screen pops back to it instead
            // of pushing a second copy onto the stack.
            if (_navigationService.GetPreviousView().Contains(nameof(PanicAssistEditDetailsView)))
            {
                navigationResult = await _navigationService.GoBackAsync();
            }
            else
            {
                navigationResult = await _navigationService.NavigateAsync<PanicAssistEditDetailsView>();
            }

            await HideLoading();

            // Navigation failures come back in the result rather than as exceptions, so the result
            // is checked and its Exception is passed on to the error page.
            if (!navigationResult.Success)
            {
                await _navigationService.ShowErrorAsync(navigationResult.Exception, "Edit Details Error", "Your request could not be completed. Please try again.", null, PageBehaviour.Pop);
            }
        }

        #region Properties
        /// <summary>
        /// Replaced as a whole collection in GetInviteeInformation; in-place Add and Remove
        /// elsewhere rely on ObservableCollection to notify the list view.
        /// </summary>
        public ObservableCollection<Invitee> PendingInvites
        {
            get { return _pendingInvites; }
            set { SetProperty(ref _pendingInvites, value); }
        }
        public ObservableCollection<Invitee> AcceptedInvites
        {
            get { return _acceptedInvites; }
            set { SetProperty(ref _acceptedInvites, value); }
        }
        /// <summary>
        /// Set only from the service response. A missing response leaves it at 0, which blocks
        /// adding members.
        /// </summary>
        public int MaxInvitees
        {
            get { return _maxInvitees; }
            set { SetProperty(ref _maxInvitees, value); }
        }
        public int InviteeCount
        {
            get { return _inviteesCount; }
            set { SetProperty(ref _inviteesCount, value); }
        }
        /// <summary>
        /// Bindable so the view can reflect the invitee currently being acted on.
        /// </summary>
        public Invitee InviteeToAction
        {
            get { return _inviteeToAction; }
            set { SetProperty(ref _inviteeToAction, value); }
        }
        public string HeaderText
        {
            get { return _headerText; }
            set { SetProperty(ref _headerText, value); }
        }
        public bool CanAddMoreMembers
        {
            get { return _canAddMoreMembers; }
            set { SetProperty(ref _canAddMoreMembers, value); }
        }
        #endregion
        /// <summary>
        /// Runs once on navigation to the page, and must finish before any command can use the
        /// collections.
        /// </summary>
        public async Task InitializeAsync(INavigationParameters parameters)
        {
            _analyticsService.TrackScreen("Panic Manage Members Screen", GetType());
            await GetInviteeInformation();
        }

        /// <summary>
        /// Public so the invite flow can append a new pending invitee without reloading. The cap is
        /// then re-evaluated, for example reaching 3 of 3 turns adding off.
        /// </summary>
        public void InviteeAdded(Invitee invitee)
        {
            PendingInvites.Add(invitee);
            CanAddMoreMembers = CheckCanAddMoreInvitees;
        }

        public async Task GetInviteeInformation()
        {
            // Both lists and the cap come from this single call for the signed-in main member.
            GetInviteesResponse response = await _panicAssistanceInviteeService.GetInviteesForMainMember();

            if (response == null)
            {
                // A null response becomes empty lists with a cap of 0, so the screen shows no
                // members and CanAddMoreMembers becomes false (0 < 0).
                response = new GetInviteesResponse() { AcceptedMembers = new(), InvitedMembers = new(), MaxInvitees = 0 };
            }

            // Null lists inside a valid response are also replaced with empty ones, keeping later
            // Count and Contains calls from failing.
            PendingInvites = new ObservableCollection<Invitee>(response.InvitedMembers ?? new());
            AcceptedInvites = new ObservableCollection<Invitee>(response.AcceptedMembers ?? new ());          
            MaxInvitees = response.MaxInvitees;
            // The header is built after MaxInvitees is set, so it shows the cap just loaded, for
            // example "up to 5 members".
            HeaderText = $"You can add up to {MaxInvitees} members for free, as part of your annual subscription.";
            CanAddMoreMembers = CheckCanAddMoreInvitees;
        }
    }
}
