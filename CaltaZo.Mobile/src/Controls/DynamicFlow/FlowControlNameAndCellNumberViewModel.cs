/*
 * Holds one contact entry (first name, surname and mobile number) for a dynamic flow form, filled
 * either by typing or from the device phonebook. The constructor binds AddContactCommand to
 * AddFromPhonebook. That method settles contact permission, records an analytics event, then
 * copies a picked contact into the three fields through PopulateContact. IsValid hands validation
 * to the base class, and the validation attributes on Name and CellphoneNumber each refer to the
 * other. Every other public property is marked JsonIgnore, so Newtonsoft serializes only Name,
 * Surname and CellphoneNumber among this class's own properties.
 */
using Newtonsoft.Json;
using CaltaZo.Mobile.Features.Global;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Contacts;
using CaltaZo.Mobile.Validation;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Controls.DynamicFlow
{
    public class FlowControlNameAndCellNumberViewModel : BaseViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IContactsService _contactListService;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// A plain auto-property with no change notification, unlike the other properties; it holds
        /// the outcome of the most recent permission check in AddFromPhonebook.
        /// </summary>
        [JsonIgnore]
        public bool HasPermissions { get; set; }
        [JsonIgnore]
        public bool CustomValidationError
        {
            get => _customValidationError;
            set => SetProperty(ref _customValidationError, value);
        }
        [JsonIgnore]
        public bool FailedValidation
        {
            get => _failedValidation;
            set => SetProperty(ref _failedValidation, value);
        }

        /// <summary>
        /// Name and CellphoneNumber each name the other in RequiredIf, so whether one field is
        /// required depends on the other's value rather than on its own alone.
        /// </summary>
        [RequiredIf(nameof(CellphoneNumber), "", ErrorMessage = "Please add a name.", IsInverted = true)]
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

        [RequiredIf(nameof(Name), "", ErrorMessage = "Please add a mobile number.", IsInverted = true)]
        [MobileNumber(ErrorMessage = "Please add a valid mobile number.")]
        [ContactControlCustom("CustomValidationError", null)]
        public string CellphoneNumber
        {
            get => _cellphoneNumber;
            set => SetProperty(ref _cellphoneNumber, value);
        }

        [JsonIgnore]
        public string NameLabel
        {
            get => _nameLabel;
            set => SetProperty(ref _nameLabel, value);
        }
        [JsonIgnore]
        public string TitleLabel
        {
            get => _titleLabel;
            set => SetProperty(ref _titleLabel, value);
        }
        [JsonIgnore]
        public string CellphoneNumberLabel
        {
            get => _cellphoneNumberLabel;
            set => SetProperty(ref _cellphoneNumberLabel, value);
        }
        [JsonIgnore]
        public string NamePlaceholder
        {
            get => _namePlaceholder;
            set => SetProperty(ref _namePlaceholder, value);
        }
        [JsonIgnore]
        public string CellphoneNumberPlaceholder
        {
            get => _cellphoneNumberPlaceholder;
            set => SetProperty(ref _cellphoneNumberPlaceholder, value);
        }
        [JsonIgnore]
        public ICommand AddContactCommand
        {
            get => _addContactCommand;
            set => SetProperty(ref _addContactCommand, value);
        }
        [JsonIgnore]
        public ICommand RemoveContactCommand
        {
            get => _removeContactCommand;
            set => SetProperty(ref _removeContactCommand, value);
        }
        [JsonIgnore]
        public bool ShowDelete
        {
            get => _showDelete;
            set
            {
                SetProperty(ref _showDelete, value);
            }
        }

        private string _cellphoneNumberPlaceholder;
        private string _cellphoneNumberLabel;
        private string _cellphoneNumber;
        private string _namePlaceholder;
        private string _titleLabel;
        private string _nameLabel;
        private string _surname;
        private string _name;
        private bool _showDelete;
        private bool _customValidationError;
        private bool _failedValidation;
        private ICommand _removeContactCommand;
        private ICommand _addContactCommand;

        public FlowControlNameAndCellNumberViewModel(IContactsService contactsService, IAnalyticsService analyticsService,
            INavigationService navigationService, IPopupNavigation popupNavigation)
            : base(popupNavigation)
        {
            _navigationService = navigationService;
            _contactListService = contactsService;
            _analyticsService = analyticsService;
            // AsyncCommand runs AddFromPhonebook each time the command executes.
            AddContactCommand = new AsyncCommand(AddFromPhonebook);
        }

        /// <summary>
        /// Overwrites all three fields, so anything typed before is replaced, even by null when the
        /// picked contact lacks a value.
        /// </summary>
        private void PopulateContact(PhoneContact contact)
        {
            this.Name = contact.FirstName;
            this.Surname = contact.Surname;
            this.CellphoneNumber = contact.ContactNumber;
        }

        private async Task AddFromPhonebook()
        {
            // When the service says picking needs permission, it checks first and asks the user
            // only if permission is not already held; otherwise permission is treated as granted.
            if (_contactListService.RequiresPermissionsToPickContact)
            {
                HasPermissions = await _contactListService.HasPermissionsAsync();
                if (!this.HasPermissions)
                {
                    HasPermissions = await _contactListService.RequestPermissionsAsync();
                }
            }
            else
            {
                HasPermissions = true;
            }

            // The event is sent whether or not permission was granted, carrying the flag as "True"
            // or "False" from bool.ToString.
            _analyticsService.TrackEvent("OUTthere Pick Contact", new Dictionary<string, object>
            {
                { "Has Permissions", this.HasPermissions.ToString() }
            });

            if (this.HasPermissions)
            {
                // Only picking and populating sit inside the try; an exception from the permission
                // calls or from tracking is not caught here and reaches the command.
                try
                {
                    PhoneContact contact = await _contactListService.PickContactAsync();
                    // A null result leaves the current field values unchanged.
                    if (contact != null)
                    {
                        this.PopulateContact(contact);
                    }
                }
                catch (System.Exception ex)
                {
                    // The exception is not rethrown; it goes to ShowErrorAsync together with a
                    // context string.
                    await _navigationService.ShowErrorAsync(ex, "Referral");
                }
            }
        }
        /// <summary>
        /// Returns whatever the base class's ValidateProperties reports; this class adds no checks
        /// of its own.
        /// </summary>
        public bool IsValid()
        {
            return ValidateProperties();
        }
    }
}
