/*
 * Lets the user enter a list of contacts, each with a name and cellphone number, bounded by
 * MinContacts and MaxContacts from the control metadata. The observable view-model collection is
 * the shared state. The RepeatableStack renders it, the add button and each entry's remove command
 * change it, and IsValid checks it and, on success, stores it at ModelPath. GetView must run
 * first, because it creates the add button and reads the metadata that later steps use. Earlier
 * answers held as a JSON array are restored, then blank entries are added up to the minimum.
 */
using AiForms.Layouts;
using Newtonsoft.Json.Linq;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Controls.DynamicFlow;
using CaltaZo.Mobile.Helpers.Resources;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Contacts;
using CaltaZo.Mobile.Services.ServiceHelpers;
using Prism.Ioc;
using Rg.Plugins.Popup.Contracts;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Serilog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class MultipleContactPersonEntryControl : FlowControlBase
    {
        OUTButton _addMemberButton;
        /// <summary>
        /// This collection is bound as the RepeatableStack's ItemsSource, so adding or removing
        /// items here adds or removes entry views.
        /// </summary>
        readonly ObservableCollection<FlowControlNameAndCellNumberViewModel> _controlNameAndCellNumberViewModels = new ObservableCollection<FlowControlNameAndCellNumberViewModel>();
        AddContactControlMetadata _metadata;
        /// <summary>
        /// When this equals "panic-assist", add and remove actions are reported to analytics
        /// together with the flow source.
        /// </summary>
        string _analyticsProperty;

        private readonly IAnalyticsService _analyticsService;

        public MultipleContactPersonEntryControl(IEnumerable<Type> validatorTypes, IAnalyticsService analyticsService) : base(validatorTypes)
        {
            _analyticsService = analyticsService;
        }

        public async override Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            // The button is created before RePopulate because every added entry sets this button's
            // visibility.
            _addMemberButton = new OUTButton
            {
                Text = "ADD ANOTHER MEMBER",
                Style = BaseStyleResourceHelper.GetResource<Style>(ControlStyles.PrimaryButton),
                Padding = ControlStyles.ButtonPadding,
                Margin = ControlStyles.ButtonPadding,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.End
            };

            _addMemberButton.Clicked += (sender, args) =>
            {
                if (_analyticsProperty == "panic-assist")
                {
                    _analyticsService.TrackEvent("Panic Assist Add Member", new Dictionary<string, object>
                    {
                        { "flowname", services.Source }
                    });
                }

                AddNewContactItemToList(services);
            };

            _metadata = (_controlDefinition.Metadata as JObject)?.ToObject<AddContactControlMetadata>();
            _analyticsProperty = _metadata?.AnalyticsProperty ?? string.Empty;

            var container = new StackLayout
            {
                Padding = new Thickness(10, 0, 10, 0)
            };

            RePopulate(services);
            
            // Pads the list with blank entries up to the minimum. For example, one restored
            // contact with MinContacts 3 adds two blank entries. With no metadata the comparison
            // with null is false, so nothing is added.
            for (int i = _controlNameAndCellNumberViewModels.Count; i < _metadata?.MinContacts; i++)
            {
                AddNewContactItemToList(services);
            }

            var contactList = new RepeatableStack()
            {
                ItemTemplate = new DataTemplate(typeof(FlowContactNameAndCellNumberView)),
                ItemsSource = _controlNameAndCellNumberViewModels
            };

            container.Children.Add(contactList);
            container.Children.Add(_addMemberButton);

            await Task.CompletedTask;

            return container;
        }

        private void RePopulate(ServiceProvider serviceProvider)
        {
            if (_dataModel.ContainsKey(_controlDefinition.ModelPath))
            {
                try
                {
                    // Only a JArray at ModelPath is restored. Any other value makes the cast null,
                    // and the method returns without adding entries.
                    var contacts = (_dataModel[_controlDefinition.ModelPath] as JArray)?.ToObject<ObservableCollection<FlowControlNameAndCellNumberViewModel>>();

                    if (contacts is null)
                    {
                        return;
                    }

                    foreach (var contact in contacts)
                    {
                        AddNewContactItemToList(serviceProvider, contact.Name, contact.CellphoneNumber);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed, so any entries added before the failure
                    // stay in the list.
                    Log.Error(ex, "Error repopulating multiple contact control");
                }
            }
        }

        private void AddNewContactItemToList(ServiceProvider serviceProvider, string name = "", string cellphoneNumber = "")
        {
            // Additions past MaxContacts are dropped silently, which caps both restored and
            // user-added entries.
            if (_controlNameAndCellNumberViewModels.Count >= _metadata.MaxContacts)
            {
                return;
            }

            // A null or empty name or number becomes an empty string.
            var contact = new FlowControlNameAndCellNumberViewModel(App.AppContainer.Resolve<IContactsService>(), serviceProvider.AnalyticsService, serviceProvider.NavigationService, App.AppContainer.Resolve<IPopupNavigation>())
            {
                NameLabel = "Name",
                CellphoneNumberLabel = "Cellphone",
                NamePlaceholder = "e.g. John",
                CellphoneNumberPlaceholder = "e.g. 0812345678",
                Name = string.IsNullOrEmpty(name) ? string.Empty : name,
                CellphoneNumber = string.IsNullOrEmpty(cellphoneNumber) ? string.Empty : cellphoneNumber
            };

            if (_metadata.MaxContacts > 1)
            {
                // Numbering uses the count before this entry is added. With two entries and
                // MaxContacts 5, the new entry reads 3 of 5.
                contact.TitleLabel = $"Member’s details ({_controlNameAndCellNumberViewModels.Count + 1} of {_metadata.MaxContacts})";
                contact.ShowDelete = true;

                contact.RemoveContactCommand = new Command((x) =>
                {
                    // Removal is refused at or below MinContacts, so the list never shrinks below
                    // the minimum.
                    if (_controlNameAndCellNumberViewModels.Count <= _metadata.MinContacts)
                    {
                        return;
                    }

                    if (_analyticsProperty == "panic-assist")
                    {
                        _analyticsService.TrackEvent("Panic Assist Remove Member", new Dictionary<string, object>
                        {
                            { "flowname", serviceProvider.Source }
                        });
                    }

                    _controlNameAndCellNumberViewModels.Remove((FlowControlNameAndCellNumberViewModel)x);
                    _addMemberButton.IsVisible = _controlNameAndCellNumberViewModels.Count < _metadata.MaxContacts;

                    // The remaining entries are renumbered from 1. Removing the second of three
                    // makes the old third entry read 2.
                    for (int i = 0; i < _controlNameAndCellNumberViewModels.Count; i++)
                    {
                        _controlNameAndCellNumberViewModels[i].TitleLabel = $"Member’s details ({i + 1} of {_metadata.MaxContacts})";
                    }
                });
            }

            _controlNameAndCellNumberViewModels.Add(contact);

            _addMemberButton.IsVisible = _controlNameAndCellNumberViewModels.Count < _metadata.MaxContacts;
        }

        public override bool IsValid()
        {
            bool isValid = true;
            bool newValidationResult;

            // A single entry with both fields empty counts as valid, so the contacts can be left
            // out. In that case the data model is not updated.
            if (_controlNameAndCellNumberViewModels.Count == 1 &&
                string.IsNullOrEmpty(_controlNameAndCellNumberViewModels[0].CellphoneNumber) &&
                string.IsNullOrEmpty(_controlNameAndCellNumberViewModels[0].Name))
            {
                return true;
            }

            foreach (var contact in _controlNameAndCellNumberViewModels)
            {
                // Earlier cellphone errors and custom flags are cleared first, so each check
                // starts fresh.
                contact.Errors.ClearPropertyError(nameof(contact.CellphoneNumber));
                contact.CustomValidationError = false;
                contact.FailedValidation = false;

                newValidationResult = contact.IsValid();

                if (newValidationResult && IsDuplicateContact(contact))
                {
                    newValidationResult = false;
                    contact.CustomValidationError = true;
                    contact.FailedValidation = true;
                    // Validation runs again after the custom flags are set, so the entry's own
                    // validation sees them.
                    contact.IsValid();
                }

                // Every entry is validated even after an earlier failure, because contact.IsValid
                // runs before this combining step. The overall result is true only if all entries
                // pass.
                isValid = isValid && newValidationResult;
            }

            if (isValid)
            {
                // The view-model collection itself is stored here, not a JArray.
                _dataModel[_controlDefinition.ModelPath] = _controlNameAndCellNumberViewModels;
            }

            return isValid;
        }

        private bool IsDuplicateContact(FlowControlNameAndCellNumberViewModel currentContact)
        {
            var contacts = _controlNameAndCellNumberViewModels
                            .Where(x => x.CellphoneNumber != null && x.CellphoneNumber.Equals(currentContact.CellphoneNumber))
                            .ToList();

            // Only later repeats of a number are flagged. For numbers A, B, A, the third entry has
            // two matches and is neither the list's first entry nor the first match, so it returns
            // true. The first entry returns false.
            if (contacts.Count() > 1 &&
                !currentContact.Equals(_controlNameAndCellNumberViewModels.First()) &&
                !currentContact.Equals(contacts.First()))
            {
                return true;
            }

            return false;
        }
    }
}
