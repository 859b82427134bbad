/*
 * Backs a screen where a client asks for a call back. Initialize loads the message types for the
 * picker and prefills the mobile number and prefix from the user service. SubmitCommand checks the
 * annotated properties, builds a message request from the form and the user's name details, and
 * sends it. It then fetches working hours and opens the success page with the reference number.
 * Once sending starts, errors are logged and shown, and the loading indicator is hidden on success
 * or failure.
 */
namespace CaltaZo.Mobile.Features.Client.RequestCallBack
{
    using CaltaZo.Mobile.Features.Global;
    using CaltaZo.Mobile.Framework;
    using CaltaZo.Mobile.Framework.Base;
    using CaltaZo.Mobile.Services;
    using CaltaZo.Mobile.Services.Api.Lookup;
    using CaltaZo.Mobile.Services.Api.Lookup.Model;
    using CaltaZo.Mobile.Services.Api.Messages;
    using CaltaZo.Mobile.Services.Api.WorkingHours;
    using CaltaZo.Mobile.Services.User;
    using CaltaZo.Mobile.Validation;
    using Prism.Navigation;
    using Rg.Plugins.Popup.Contracts;
    using Serilog;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Threading.Tasks;
    using System.Windows.Input;

    public class RequestCallBackViewModel : BaseViewModel, IInitialize
    {
        /// <summary>
        /// Holds the chosen message type, whose QuerySubType and ProductCode go into the request.
        /// </summary>
        private MessageType _selectedRisk;
        private string      _mobileNumber;
        private string      _notes;
        private string      _mobileNumberPrefix;

        private List<MessageType> _messageTypes;

        private readonly INavigationService              _navigationService;
        private readonly IClaimMessageTypeLookupService  _claimMessageTypeLookupService;
        private readonly UserService                     _userService;
        private readonly IMessageService                 _messageService;
        private readonly IWorkingHoursService            _workingHoursService;

        /// <summary>
        /// OnSubmit reads this property's fields with no null check, so this Required rule must
        /// fail validation while nothing is picked.
        /// </summary>
        [Required(ErrorMessage = "Please select an option")]
        public MessageType SelectedRisk
        {
            get => _selectedRisk;
            set => SetProperty(ref _selectedRisk, value);
        }

        /// <summary>
        /// Prefilled by Initialize and still editable, so both rules run against whatever the user
        /// leaves here.
        /// </summary>
        [Required(ErrorMessage = "Please enter a contact number")]
        [MobileNumber(ErrorMessage = "Please enter a valid mobile number")]
        public string MobileNumber
        {
            get => _mobileNumber;
            set => SetProperty(ref _mobileNumber, value);
        }

        public string Notes
        {
            get => _notes;
            set => SetProperty(ref _notes, value);
        }

        /// <summary>
        /// Has no validation rule and is sent as MobileCode.
        /// </summary>
        public string MobileNumberPrefix
        {
            get => _mobileNumberPrefix;
            set => SetProperty(ref _mobileNumberPrefix, value);
        }

        public List<MessageType> MessageTypes
        {
            get => _messageTypes;
            set => SetProperty(ref _messageTypes, value);
        }

        public ICommand BackCommand { get; }
        public ICommand SubmitCommand { get; }

        public RequestCallBackViewModel(IPopupNavigation popupNavigation,
                              INavigationService navigationService,
                              IClaimMessageTypeLookupService claimMessageTypeLookupService,
                              UserService userService,
                              IMessageService messageService,
                              IWorkingHoursService workingHoursService) : base(popupNavigation)
        {
            _navigationService              = navigationService;
            _claimMessageTypeLookupService  = claimMessageTypeLookupService;
            _userService                    = userService;
            _messageService                 = messageService;
            _workingHoursService            = workingHoursService;

            BackCommand                 = new AsyncCommand(OnBack);
            SubmitCommand               = new AsyncCommand(OnSubmit);
        }
        /// <summary>
        /// Prism calls this once the page is created. It is async void, so a failure in the lookup
        /// call is caught and logged here and the picker stays empty.
        /// </summary>
        public async void Initialize(INavigationParameters parameters)
        {
            try
            {
                var response = await _claimMessageTypeLookupService.GetMessageTypes();

                // Copies the lookup's ClaimMessageType entries into a new list and assigns it
                // through the property, which raises change notification for the picker.
                MessageTypes                    = new List<MessageType>(response.ClaimMessageType);
                // Runs only after the lookup succeeds, so if GetMessageTypes throws, the number
                // and prefix stay empty.
                MobileNumber                    = _userService.MobileNumber;
                MobileNumberPrefix              = _userService.MobilePrefix;
            }
            catch(Exception ex)
            {
                Log.Error(ex, "Failed to load call back message types");
            }
        }
        private async Task OnBack()
        {
            await _navigationService.GoBackAsync();
        }
        private async Task OnSubmit()
        {
            // Validation runs before the try block, so a failed check returns without showing or
            // hiding the loading indicator.
            if(!ValidateProperties()) return;

            try
            {
                await ShowLoading();

                // ProjectCode is fixed at "OT" for every call-back request.
                var request = new CreateMessageRequestModel
                {
                    Notes               = Notes,
                    CustomerTitle       = _userService.Title,
                    CustomerSurname     = _userService.Surname,
                    CustomerFirstName   = _userService.FirstName,
                    MobileCode          = MobileNumberPrefix,
                    MobileNumber        = MobileNumber,
                    QuerySubType        = SelectedRisk.QuerySubType,
                    ProductCode         = SelectedRisk.ProductCode,
                    ProjectCode         = "OT",
                };
                // The response is used only for its MessageNumber, read with a null-conditional
                // when building the success parameters.
                var response = await _messageService.CreateMessage(request);

                // A separate request carries only QueryType "CLIENT". If this call throws, the
                // catch shows an error even though the message was already created.
                var workingHours = await _workingHoursService.GetWorkingHours(new CreateMessageRequestModel()
                {
                    QueryType = "CLIENT"
                });

                // OnContinue hands the success page a delegate that returns to the root page
                // instead of back to this form.
                await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
                {
                    { "WorkingHours",           workingHours?.Hours},
                    { "ContinueButtonText",     "DONE" },
                    { "PageTitle",              "Call back"},
                    { "Heading",                "Success" },
                    { "ReferenceNumber",        response?.MessageNumber },
                    { "Message",                "Thank you for requesting a call back.\n One of our friendly claims advisors will give you a call to complete the claim process and help you with any questions you may have." },
                    { "HasNavigationBar",       false },
                    { "OnContinue",             new Func<INavigationService,Task>(navigationService => navigationService.GoBackToRootAsync()) },
                });
            }
            catch(Exception ex)
            {
                // A failure in any awaited step (creating the message, fetching working hours or
                // navigating) is logged here.
                Log.Error(ex, "Failed to log call back request");

                await _navigationService.ShowErrorAsync(ex);
            }
            finally
            {
                // Runs after both the success navigation and the error path, so the indicator
                // never stays up once shown.
                await HideLoading();
            }
        }
    }
}
