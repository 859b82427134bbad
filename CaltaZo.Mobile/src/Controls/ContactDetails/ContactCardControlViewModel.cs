/*
 * Backs a contact card: the caller sets PersonDetails and PolicyNumber, and the display properties
 * are computed from PersonDetails each time they are read. EditCommand opens
 * EditContactDetailsView and passes both values along. PersonDetails and PolicyNumber assign their
 * fields directly, so changing them raises no change notification. CopyText, IsPolicyHolder and
 * PolicyHolderIsContactPerson go through SetProperty instead.
 */
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Api.ContactDetails;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.ContactDetails;

namespace CaltaZo.Mobile.Controls.ContactDetails
{
    public class ContactCardControlViewModel : BaseViewModel
    {
        private readonly INavigationService _navigationService;
        private string _copyText;
        private bool _isPolicyHolder;

        private bool _policyHolderIsContactPerson;
        private string _policyNumber;
        private GetContactDetailsPolicyPersonResult _personDetails;

        public ICommand EditCommand { get; }

        public ContactCardControlViewModel(INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            EditCommand = new AsyncCommand(GoToEditScreen);
        }

        public string PolicyNumber
        {
            get => _policyNumber;
            set => _policyNumber = value;
        }

        public GetContactDetailsPolicyPersonResult PersonDetails
        {
            get => _personDetails;
            set => _personDetails = value;
        }

        public string EmailAddress => PersonDetails?.EmailAddress;
        /// <summary>
        /// ContactNumber and ContactName join two fields with one space, for example "Anna" and
        /// "Smith" become "Anna Smith". These two and ContactTypeDescription read PersonDetails
        /// without a null check, so it must be set before they are read, whereas EmailAddress
        /// yields null.
        /// </summary>
        public string ContactNumber => PersonDetails.MobileCode + " " + PersonDetails.MobileNumber;
        public string ContactName => PersonDetails.FirstName + " " + PersonDetails.Surname;
        public string ContactTypeDescription => PersonDetails.PersonRole;

        public string CopyText
        {
            get => _copyText;
            set => SetProperty(ref _copyText, value);
        }

        public bool IsPolicyHolder
        {
            get => _isPolicyHolder;
            set => SetProperty(ref _isPolicyHolder, value);
        }

        public bool PolicyHolderIsContactPerson
        {
            get => _policyHolderIsContactPerson;
            set => SetProperty(ref _policyHolderIsContactPerson, value);
        }

        private async Task GoToEditScreen()
        {
            // The edit screen gets the person under the key "GetContactDetails" and the policy
            // number under "PolicyNumber", so renaming a key changes what arrives there.
            await _navigationService.NavigateAsync<EditContactDetailsView>(
                new NavigationParameters { {"GetContactDetails", PersonDetails}, {"PolicyNumber", PolicyNumber} }, false, false);
        }
    }
}
