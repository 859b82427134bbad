/*
 * Collects the details of an OUTthere beneficiary, typed in or filled from a phonebook contact,
 * checks them, and passes them on to the purchase summary screen. Initialize must run before
 * confirming: it takes the shared OUTthereInformation from the navigation parameters, and
 * GoToConfirmation later writes the entered values into it and forwards it. Birthdate and
 * MaximumDate both start at today's date, and the custom date check rejects a birth date equal to
 * MaximumDate, so the user has to pick another date before confirming. Analytics events are
 * recorded on viewing, on setting SendDocuments, on picking a contact and on confirming.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework.DataAnnotations;
using CaltaZo.Mobile.Framework.Extensions;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Contacts;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;
using Rg.Plugins.Popup.Contracts;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Features.Client.Vehicle;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    /// <summary>
    /// View model for the OUTthere beneficiary information screen
    /// </summary>
    public class BeneficiaryViewModel : BaseViewModel, IInitialize
    {
        #region Fields

        private readonly INavigationService _navigationService;
        private readonly IContactsService _contactListService;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Stays null until Initialize runs, and GoToConfirmation reads its Beneficiary without a
        /// check, so Initialize has to come first.
        /// </summary>
        private OUTthereInformation _outThereInformation;

        #endregion

        #region Properties

        /// <summary>
        /// Command that adds a beneficiary from the device phonebook
        /// </summary>
        public ICommand AddFromPhonebookCommand { get; }

        /// <summary>
        /// Command that confirms the beneficiary details and continues to the purchase summary
        /// </summary>
        public ICommand GoToConfirmationCommand { get; }

        /// <summary>
        /// Does the app have permission to read contacts
        /// </summary>
        public bool HasPermissions
        { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for the OUTthere beneficiary view
        /// </summary>
        /// <param name="contactListService">The contact list service to use for retrieving user contacts</param>
        /// <param name="navigationService">Base class for Prism navigation.</param>
        /// <param name="popupNavigation">The popup navigation service.</param>
        public BeneficiaryViewModel(IAnalyticsService analyticsService, IContactsService contactListService, INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _contactListService = contactListService;
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            // Both dates start equal, so ValidateDateOfBirth fails until the birth date is
            // changed: confirming without touching it gives "Date of birth cannot be today."
            _maximumDate = DateTime.Now.Date;
            _birthdate = DateTime.Now.Date;

            GoToConfirmationCommand = new AsyncCommand(GoToConfirmation);
            AddFromPhonebookCommand = new AsyncCommand(AddFromPhonebook);
        }

        /// <summary>
        /// Initialise the view with provided navigation parameters.
        /// </summary>
        /// <param name="parameters"></param>
        public void Initialize(INavigationParameters parameters)
        {
            _outThereInformation = parameters.GetValue<OUTthereInformation>("OUTthereInformation");
            _analyticsService.TrackContentViewEvent("OUTthere Beneficiary Details View", "OUTthere");
        }

        #endregion
        #region Binded Properties

        private bool _sendDocuments;
        /// <summary>
        /// Specifies if we should send document for this beneficiary to the beneficiary's email.
        /// </summary>
        public bool SendDocuments
        {
            get => _sendDocuments;
            set
            {
                // The analytics event below does not depend on SetProperty's outcome, so it is
                // recorded on every assignment, including one that leaves the value unchanged.
                SetProperty(ref _sendDocuments, value);
                _analyticsService.TrackEvent("OUTthere Set Send Beneficiary Documents", 
                    new System.Collections.Generic.Dictionary<string, object> 
                    {
                        {"Value", value.ToString()}
                    });
            }
        }

        private DateTime _birthdate;
        /// <summary>
        /// The person’s birth date.
        /// </summary>
        [CustomValidation(typeof(BeneficiaryViewModel), "ValidateDateOfBirth")]
        public DateTime Birthdate
        {
            get => _birthdate;
            set => SetProperty(ref _birthdate, value);
        }

        /// <summary>
        /// This is the value ValidateDateOfBirth compares against, so changing it changes which
        /// birth date is rejected.
        /// </summary>
        private DateTime _maximumDate;
        /// <summary>
        /// Maximum date. 
        /// </summary>
        public DateTime MaximumDate
        {
            get => _maximumDate;
            set => SetProperty(ref _maximumDate, value);
        }

        private string _name;
        /// <summary>
        /// First name of the beneficiary
        /// </summary>
        [Required(ErrorMessage = "A name is required")]
        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        private string _surname;
        /// <summary>
        /// Surname of the beneficiary
        /// </summary>
        [Required(ErrorMessage = "A surname is required")]
        public string Surname
        {
            get => _surname;
            set => SetProperty(ref _surname, value);
        }
        private string _mobileNumber;
        /// <summary>
        /// Cellphone number of the beneficiary.
        /// </summary>
        [Required(ErrorMessage = "A mobile number is required")]
        [MobileNumber(ErrorMessage = "A valid cellphone number is required")]
        public string MobileNumber
        {
            get => _mobileNumber;
            set => SetProperty(ref _mobileNumber, value);
        }
        private string _emailAddress;
        /// <summary>
        /// Email address of the beneficiary.
        /// </summary>
        [Required(ErrorMessage = "An email address is required")]
        [Framework.DataAnnotations.EmailAddress(ErrorMessage = "A valid email address is required")]
        public string EmailAddress
        {
            get => _emailAddress;
            set => SetProperty(ref _emailAddress, value);
        }
        #endregion
        #region Commands
        private async Task GoToConfirmation()
        {
            // When any check fails, nothing is copied into the shared object and no navigation
            // happens.
            if (!ValidateProperties())
                return;

            // The entered values overwrite whatever the Beneficiary held when it arrived, and
            // SendEmailToBeneficiary takes the toggle's current value.
            _outThereInformation.Beneficiary.Email = EmailAddress;
            _outThereInformation.Beneficiary.FirstName = Name;
            _outThereInformation.Beneficiary.CellNumber = MobileNumber;
            _outThereInformation.Beneficiary.Surname = Surname;
            _outThereInformation.Beneficiary.DateOfBirth = Birthdate;
            _outThereInformation.SendEmailToBeneficiary = SendDocuments;

            // Relationship is read from the object as it was received, since this screen never
            // sets it.
            _analyticsService.TrackEvent("OUTthere Confirm Beneficiary",
                    new System.Collections.Generic.Dictionary<string, object>
                    {
                        {"Relationship", _outThereInformation.Relationship},
                        {"Send Documents", SendDocuments.ToString()}
                    });

            await _navigationService.NavigateAsync<PurchaseSummaryView>(new NavigationParameters
			{
                {
                    "OUTthereInformation", _outThereInformation
                }
			});
        }

        /// <summary>
        /// All four text fields are replaced, including any values the user typed. Birthdate and
        /// SendDocuments are left alone. The true result is ignored by the caller.
        /// </summary>
        private bool PopulateContact(PhoneContact contact)
        {
            Name = contact.FirstName;
            Surname = contact.Surname;
            MobileNumber = contact.ContactNumber;
            EmailAddress = contact.EmailAddress;
            return true;
        }

        #endregion
        #region Custom validation
        /// <summary>
        /// Has to be public and static because the CustomValidation attribute on Birthdate names it
        /// by string. It ignores the value argument and reads both dates from the instance being
        /// validated.
        /// </summary>
        public static ValidationResult ValidateDateOfBirth(object value, ValidationContext context)
        {
            var args = (BeneficiaryViewModel)context.ObjectInstance;
            DateTime birthDate = args.Birthdate;
            DateTime maximumDate = args.MaximumDate;

            // Only an exact match with MaximumDate, time part included, is rejected. Both start at
            // midnight from DateTime.Now.Date, so an untouched picker matches. Any other date,
            // before or after it, passes this method.
            if (birthDate == maximumDate)
            {
                // When the context has no member name, the error is not tied to a property.
                var memberNames = context.MemberName != null ? new[] { context.MemberName } : null;
                return new ValidationResult("Date of birth cannot be today.", memberNames);
            }

            return ValidationResult.Success;
        }
        /// <summary>
		/// Fills in the beneficiary details from a contact picked from the phonebook.
		/// </summary>
		/// <returns></returns>
		private async Task AddFromPhonebook()
        {
            // Where picking needs permission, the current state is checked first and a request is
            // made only when it is missing. Otherwise permission is treated as granted.
            if (_contactListService.RequiresPermissionsToPickContact)
            {
                HasPermissions = await _contactListService.HasPermissionsAsync();
                if (!HasPermissions)
                    HasPermissions = await _contactListService.RequestPermissionsAsync();
            }
            else
                HasPermissions = true;

            // Recorded before picking and whatever the permission outcome, so a denied request is
            // also counted.
            _analyticsService.TrackEvent("OUTthere Pick Contact",
                new System.Collections.Generic.Dictionary<string, object>
                {
                    {"Has Permissions", HasPermissions.ToString()}
                });
            if (HasPermissions)
            {
                try
                {
                    PhoneContact contact = await _contactListService.PickContactAsync();
                    // A null contact leaves every field as it was.
                    if (contact != null)
                    {
                        PopulateContact(contact);
                    }
                }
                catch (Exception ex)
                {
                    // An exception from picking or populating is shown through ShowErrorAsync with
                    // the "Referral" tag and does not propagate out of the command.
                    await _navigationService.ShowErrorAsync(ex, "Referral");
                }
            }
        }

        #endregion
    }
}
