/*
 * Shows one step of a dynamic flow where the user picks an option, either from a picker or by
 * tapping to open a separate rich selector page. Options come from the data model, from the
 * metadata or from a service chosen by the data source. Options can form a tree through each
 * option's Parent key. Picking a group builds a nested OptionControl below this one, sharing the
 * definition, data model and command, which shows only that group's children. Picking a leaf
 * writes it to the model path and may run the flow command. On rebuild, a stored leaf is restored
 * by reselecting each group on its path down the chain of children.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Prism.Navigation;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Framework.Base;
using OUTRichSelector = CaltaZo.Mobile.Controls.OUTRichSelector;
using CaltaZo.Mobile.Services.ServiceHelpers;
using Serilog;
using ScreenDriver.Xamarin.Models.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using CaltaZo.Mobile.Services.Api.Windscreen;
using CaltaZo.Mobile.Services.Api.Policy;
using Prism.Events;
using CaltaZo.Mobile.Services.DynamicFlow.Events;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class OptionControl : FlowControlBase
    {
        #region Local Variables

        /// <summary>
        /// Typed metadata, also written back onto the control definition; its SelectedParent tells
        /// a nested instance which group's options to show.
        /// </summary>
        private OptionControlMetadata _controlMetadata;

        private readonly FormField _formField;
        private readonly StackLayout _layout;

        private readonly IWindscreenService _windscreenService;
        private readonly PolicyService _policyService;
        private readonly IEventAggregator _eventAggregator;

        private ExtendedPicker _picker;

        private Label _label;
        /// <summary>
        /// Option chosen at this level; when it is a group, the final leaf lives in the child
        /// control instead.
        /// </summary>
        private ControlOption _selectedItem;
        private ICommand _command;
        private ServiceProvider _services;

        /// <summary>
        /// Only the options shown at this level: top-level ones, or the children of SelectedParent.
        /// </summary>
        private List<ControlOption> _pickerOptions = new List<ControlOption>();
        /// <summary>
        /// Unfiltered option list, kept so GetSelectionPath can climb from a leaf through its
        /// parents.
        /// </summary>
        private List<ControlOption> _allOptions = new List<ControlOption>();

        /// <summary>
        /// Nested view and control, present only while a group option is selected; IsValid and
        /// SetCommand pass through to the control.
        /// </summary>
        private View _childView;
        private OptionControl _childBuilder;

        #endregion

        #region Setup

        private ExtendedPicker CreatePicker()
        {
            var picker = new ExtendedPicker
            {
                Title = "Please select",
                ArrowImageSource = "icon_arrow_down",
                AutomationId = _controlDefinition.Label
            };

            // Every change of SelectedIndex, including ones made in code by GetView and
            // SetSelectedItem, reaches HandleSelectedItemChanged through this handler, and the
            // code that changed the index does not await it.
            picker.SelectedIndexChanged += async (sender, args) =>
            {
                await OnSelectedIndexChanged();
            };

            return picker;
        }

        private Label CreateLabel()
        {
            return new Label
            {
                Text = "Please select",
                TextColor = (Color)BaseStyleResourceDictionary["Secondary"],
                Margin = new Thickness(0, 10, 0, 10),
                AutomationId = _controlDefinition.Label
            };
        }

        #endregion

        public OptionControl(IEnumerable<Type> validatorTypes, IWindscreenService windscreenService, PolicyService policyService, IEventAggregator eventAggregator) :
            base(validatorTypes)
        {
            _windscreenService = windscreenService;
            _policyService = policyService;
            _eventAggregator = eventAggregator;
            // The layout and form field are created once per instance; the form field starts with
            // no label or content, and GetView fills in both.
            _layout = new StackLayout { Spacing = 0 };
            _formField = GetFormField(string.Empty, null);
        }

        #region Overridden Methods

        /// <summary>
        /// Each call makes a fresh picker and label, loads the options and restores the stored
        /// value before setting the command, so on a first build, selections made during the
        /// restore find no command to run.
        /// </summary>
        public override async Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            _picker = CreatePicker();
            _label = CreateLabel();
            _services = services;
            // Metadata may already be typed or may still be raw JSON; the typed object is stored
            // back so later calls and nested controls work on the same instance.
            _controlDefinition.Metadata = _controlMetadata = _controlDefinition.Metadata as OptionControlMetadata ?? JsonConvert.DeserializeObject<OptionControlMetadata>(_controlDefinition.Metadata.ToString());

            await SetPickerOptions();

            // Read before any selection is handled, because selecting a group removes the value at
            // the model path.
            var selectedItem = GetSelectedOption();

            _layout.Children.Add(_formField);

            // A nested instance takes its title from the chosen group, so a group shown as "Glass"
            // gives "Type of Glass".
            _formField.LabelText = _controlMetadata.SelectedParent == null ? _controlDefinition.Label : $"Type of {_controlMetadata.SelectedParent.DisplayValue}";

            if (_controlMetadata.ForceRichSelector)
            {
                _formField.Content = _label;
                _formField.IconImageSource = "icon_chevron_right";
                _formField.GestureRecognizers.Add(GetRichSelectorGestureRecogniser(services.NavigationService));

                // The stored value is a leaf. When it has a parent, the top-level group above it is
                // selected here first, which builds the child, and then each nested group and
                // finally the leaf is selected down the chain of children.
                if(selectedItem != null && !string.IsNullOrEmpty(selectedItem.Parent))
                {
                    var path = GetSelectionPath(selectedItem);
                    _selectedItem = path[0];

                    // executeCommand is false so restoring a saved value never advances the flow.
                    await HandleSelectedItemChanged(false, isGoingBack);
                    await RestoreNestedSelection(path);
                }
                else
                {
                    _selectedItem = selectedItem;
                    await HandleSelectedItemChanged(false, isGoingBack);
                }

            }
            else
            {
                _formField.Content = _picker;

                foreach (var option in _pickerOptions)
                {
                    _picker.Items.Add(option.DisplayValue);
                }

                if(selectedItem != null && !string.IsNullOrEmpty(selectedItem.Parent))
                {
                    var path = GetSelectionPath(selectedItem);

                    // Setting SelectedIndex raises SelectedIndexChanged, which selects the
                    // top-level group and starts building its child before RestoreNestedSelection
                    // walks down the chain.
                    _picker.SelectedIndex = GetOptionIndex(path[0]);
                    await RestoreNestedSelection(path);
                }
                else
                {
                    // A null or unmatched stored value gives -1, which leaves the picker with
                    // nothing selected.
                    _picker.SelectedIndex = GetOptionIndex(selectedItem);
                }

                // In picker mode an optional link opens the same rich selector page.
                AddRichSelectorLink(_layout, services);
            }

            // Also passes the command down the current chain of nested controls.
            SetCommand(command);

            return _layout;
        }

        private async Task SetPickerOptions()
        {
            // The first source that applies wins: an array at OptionsInParentModelPath, then an
            // array at OptionsModelPath, then non-empty Options in the metadata, then the data
            // source.
            if (!string.IsNullOrEmpty(_controlMetadata.OptionsInParentModelPath) && _dataModel.ContainsKey(_controlMetadata.OptionsInParentModelPath) && _dataModel[_controlMetadata.OptionsInParentModelPath] is JArray)
                _pickerOptions = (_dataModel[_controlMetadata.OptionsInParentModelPath] as JArray).ToObject<List<ControlOption>>();
            else if (!string.IsNullOrEmpty(_controlMetadata.OptionsModelPath) && _dataModel.ContainsKey(_controlMetadata.OptionsModelPath) && _dataModel[_controlMetadata.OptionsModelPath] is JArray)
                _pickerOptions = (_dataModel[_controlMetadata.OptionsModelPath] as JArray).ToObject<List<ControlOption>>();
            else if (_controlMetadata.Options != null && _controlMetadata.Options.Any())
                _pickerOptions = _controlMetadata.Options;
            else
                _pickerOptions = await ReturnControlOptions(_controlDefinition.DataSource) ?? new List<ControlOption>();

            _allOptions = _pickerOptions;

            // With no SelectedParent, only options without a Parent are shown; otherwise only
            // those whose Parent equals the group's Key. For example, option A with no parent and
            // option B with Parent A show A at the top level and B in the child built for A.
            if (_controlMetadata.SelectedParent == null)
                _pickerOptions = _pickerOptions.Where(x => string.IsNullOrEmpty(x.Parent)).ToList();
            else
                _pickerOptions = _pickerOptions.Where(x => _controlMetadata.SelectedParent.Key.Equals(x.Parent)).ToList();
        }

        #endregion

        #region Event Handlers

        private async Task OnSelectedIndexChanged()
        {
            // An index of -1 means the picker was cleared and is handled as no selection.
            _selectedItem = _picker.SelectedIndex >= 0 ? _pickerOptions[_picker.SelectedIndex] : null;

            await HandleSelectedItemChanged();
        }

        #endregion

        #region Animations

        /// <summary>
        /// Publishes a ScrollEvent with no payload, then moves the child view off to the left at
        /// once, waits half a second and slides it back over 350 ms.
        /// </summary>
        private async Task AnimateChildView()
        {
            _eventAggregator.GetEvent<ScrollEvent>().Publish(null);

            var initialXPosition = _childView.X;

            await _childView.TranslateTo(-_childView.Bounds.Right, 0, 0);
            await Task.Delay(500);
            await _childView.TranslateTo(initialXPosition, 0, 350, Easing.SinOut);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Any earlier child is discarded first, so each new selection rebuilds the subtree below
        /// this control.
        /// </summary>
        private async Task HandleSelectedItemChanged(bool executeCommand = true, bool isGoingBack = false)
        {
            RemoveChildView();

            // With no choice, the stored value is removed and the label shows the prompt again.
            if (_selectedItem == null)
            {
                _dataModel.Remove(_controlDefinition.ModelPath);
                _label.Text = "Please select";
            }
            else
            {
                _label.Text = _selectedItem.DisplayValue;

                if (_selectedItem.IsGroup)
                {
                    // SelectedParent is set on the shared metadata just before the child is built,
                    // so the child's GetView shows only this group's options.
                    _controlMetadata.SelectedParent = _selectedItem;
                    // A group is not a final answer, so any stored leaf is cleared until the child
                    // picks one; the error text is cleared because validity now comes from the
                    // child.
                    _dataModel.Remove(_controlDefinition.ModelPath);
                    _formField.ErrorText = string.Empty;

                    _childBuilder = new OptionControl(_validatorTypes, _windscreenService, _policyService, _eventAggregator);
                    _childBuilder.Initialize(_controlDefinition, _dataModel);
                    _childView = await _childBuilder.GetView(_services, _command);

                    _layout.Children.Add(_childView);
                    
                    // The slide-in animation is skipped when the user is returning to this step.
                    if (!isGoingBack)
                        await AnimateChildView();
                }
                else
                {
                    // A leaf is stored as the whole ControlOption object, not just its key.
                    _dataModel[_controlDefinition.ModelPath] = _selectedItem;

                    // The flow moves on only when the value validates, ContinueOnSelect is set and
                    // the caller allows it.
                    if (IsValid() && _controlMetadata.ContinueOnSelect && executeCommand)
                        _command?.Execute(null);
                }
            }
        }

        /// <summary>
        /// The view is removed only if the layout still holds it, but the builder and
        /// SelectedParent are always cleared, so IsValid stops delegating.
        /// </summary>
        private void RemoveChildView()
        {
            if (_childView != null && _layout.Children.FirstOrDefault(x => x == _childView) != null)
            {
                _layout.Children.Remove(_childView);
                _childView = null;
            }

            _childBuilder = null;

            _controlMetadata.SelectedParent = null;
        }

        /// <summary>
        /// Recurses down the chain so every nested control runs the same command.
        /// </summary>
        private void SetCommand(ICommand command)
        {
            _command = command;
            _childBuilder?.SetCommand(command);
        }

        /// <summary>
        /// Example: leaf C with Parent B, B with Parent A, and A with no Parent gives [A, B, C]. If
        /// the leaf's Parent matches no key, the path is just [C].
        /// </summary>
        private List<ControlOption> GetSelectionPath(ControlOption item)
        {
            // Runs from the top-level group down to the stored leaf.
            var path = new List<ControlOption> { item };
            var parent = _allOptions.Find(x => x.Key.Equals(item.Parent));
            while (parent != null)
            {
                path.Insert(0, parent);
                parent = string.IsNullOrEmpty(parent.Parent) ? null : _allOptions.Find(x => x.Key.Equals(parent.Parent));
            }
            return path;
        }

        /// <summary>
        /// path[0] is already selected in this control, so element i goes to the control i levels
        /// down; the walk stops early if a level has no child, such as when an element is not a
        /// group.
        /// </summary>
        private async Task RestoreNestedSelection(List<ControlOption> path)
        {
            var builder = _childBuilder;
            for (var i = 1; i < path.Count && builder != null; i++)
            {
                // Passing false keeps the restore from running the command.
                await builder.SetSelectedItem(path[i], false);
                builder = builder._childBuilder;
            }
        }

        #endregion

        #region IControlBuilder Implementations

        /// <summary>
        /// Sets the current item in the picker and if required runs the control command
        /// </summary>
        /// <param name="item">The item to select</param>
        /// <param name="executeCommand">Flag determinates if the control command should be executed</param>
        /// <returns>Always returns true</returns>
        public async Task<bool> SetSelectedItem(ControlOption item, bool executeCommand = true)
        {
            // In picker mode the choice goes through SelectedIndex, so HandleSelectedItemChanged
            // runs with its default arguments, and only if the index actually changes.
            if (_controlMetadata.ForceRichSelector)
            {
                _selectedItem = item;
                await HandleSelectedItemChanged(executeCommand);
            }
            else
                _picker.SelectedIndex = GetOptionIndex(item);
            
            return true;
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Matches by Key among the options shown at this level only, so an option from another
        /// level gives -1.
        /// </summary>
        private int GetOptionIndex(ControlOption option)
        {
            if (option == null)
                return -1;

            for (var i = 0; i < _pickerOptions.Count; i++)
                if (_pickerOptions[i].Key.Equals(option.Key))
                    return i;

            return -1;
        }

        private ControlOption GetSelectedOption()
        {
            if (!_dataModel.KeyExistsWithValue(_controlDefinition.ModelPath))
                return null;

            try
            {
                // The model may hold the object itself or a value whose text is its JSON; anything
                // that fails to convert is logged and handled as no selection.
                return _dataModel[_controlDefinition.ModelPath] as ControlOption ?? JsonConvert.DeserializeObject<ControlOption>(_dataModel[_controlDefinition.ModelPath].ToString());
            }
            catch(Exception exception)
            {
                Log.Error(exception, "Unable to cast to control option");
            }

            return null;
        }

        private TapGestureRecognizer GetRichSelectorGestureRecogniser(INavigationService navigationService)
        {
            // Parameters are built on each tap, so the page gets the current heading and options;
            // the page returns the user's choice by calling SetSelectedItem through the passed
            // delegate.
            return new TapGestureRecognizer
            {
                Command = new AsyncCommand(() =>
                {
                    var navigationParams = new NavigationParameters
                    {
                        { "PageHeading", _formField.LabelText },
                        { "PageSubHeading", _controlMetadata.RichSelectorSubheading },
                        { "ForceSingleColumn", _dataModel.KeyExistsWithValue(_controlMetadata.ForceSingleColumnModelPath) ? _dataModel[_controlMetadata.ForceSingleColumnModelPath] : _controlMetadata.ForceSingleColumn},
                        { "Items", _pickerOptions.Select(GetRichSelectorItemViewModelFromControlOption).ToList() },
                        { "SetSelectedItem", new Func<ControlOption, bool, Task<bool>>(SetSelectedItem)}
                    };

                    return navigationService.NavigateAsync("NavigationPage/RichSelectorView", navigationParams, true, false);
                })
            };
        }

        private OUTRichSelector.RichSelectorItemViewModel GetRichSelectorItemViewModelFromControlOption(ControlOption option)
        {
            return new OUTRichSelector.RichSelectorItemViewModel
            {
                Description = option.Description,
                ItemType = option.DisplayValue,
                Icon = string.IsNullOrEmpty(option.IconUrl) ? GetIconReference(option.Key) : string.Empty,
                IconUrl = option.IconUrl,
                Option = option
            };
        }

        private void AddRichSelectorLink(StackLayout layout, ServiceProvider services)
        {
            // No link is added unless the metadata gives link text.
            if (_controlMetadata.LinkText != null)
            {
                var link = new Label
                {
                    Text = _controlMetadata.LinkText,
                    Style = (Style)BaseStyleResourceDictionary[ControlStyles.LinkTextStyle],
                    Margin = new Thickness(30, 0, 30, 8),
                    AutomationId = _controlMetadata.LinkText
                };

                link.GestureRecognizers.Add(GetRichSelectorGestureRecogniser(services.NavigationService));
                link.Effects.Add(new Effects.LabelUnderlineEffect());

                layout.Children.Add(link);
            }
        }

        #endregion

        #region IBuilderControl Inteface Implementations

        /// <summary>
        /// Determinates if the controls view is valid bassed on the current value
        /// </summary>
        /// <returns>Returns true if valid else false</returns>
        public override bool IsValid()
        {
            if (_childBuilder != null)
                return _childBuilder.IsValid();

            if (_formField == null)
                return true;

            var error = Validate(_selectedItem);
            _formField.ErrorText = error;
            return string.IsNullOrEmpty(error);
        }

        #endregion

        #region Icon Reference

        /// <summary>
        /// Three listed keys map to specific geyser icons; any other key, including null, gets the
        /// unknown icon.
        /// </summary>
        private string GetIconReference(string code)
        {
            switch (code)
            {
                case "0036":
                    return Features.Icons.GeyserElectric;
                case "18363":
                    return Features.Icons.GeyserSolar;
                case "18375":
                    return Features.Icons.GeyserHeatPump;
                default:
                    return Features.Icons.GeyserUnknown;
            }
        }

        #endregion

        #region Data Source

        private async Task<List<ControlOption>> ReturnControlOptions(DataSource dataSource)
        {
            // Building and vehicle options come from policy service properties; windscreen options
            // are fetched through the windscreen service.
            switch (dataSource)
            {
                case DataSource.RiskBuildingRisks:
                    return BuildingOptions();
                case DataSource.WindscreenPolicyVehicles:
                    return PolicyVehiclesOptions();
                case DataSource.WindscreenDamageTypes:
                    return await WindscreenDamageTypeOptions();
                case DataSource.WindscreenDamageCauses:
                    return await WindscreenDamageCauseOptions();
                default:
                    // An unknown data source yields null here, and SetPickerOptions then uses an
                    // empty list instead.
                    return null;
            }
        }

        private List<ControlOption> BuildingOptions()
        {
            // The risk key becomes the option Key and the risk description its display text.
            return _policyService.BuildingRisks.Select(risk => new ControlOption { DisplayValue = risk.Description, Key = risk.RiskKey }).ToList();
        }

        private List<ControlOption> PolicyVehiclesOptions()
        {
            return _policyService.AllVehicles.Select(vehicle => new ControlOption { Key = vehicle.RiskKey, DisplayValue = vehicle.Description }).ToList();
        }

        private async Task<List<ControlOption>> WindscreenDamageTypeOptions()
        {
            // Damage types and causes come from the same lookup call; a missing list gives null,
            // which SetPickerOptions turns into an empty list.
            var windscreenDamageTypes = await _windscreenService.GetWindscreenLookupsAsync();

            return windscreenDamageTypes.ClaimWindscreenDamage?.Select(damage => new ControlOption { Key = damage.DamageCode, DisplayValue = damage.Title }).ToList();
        }

        private async Task<List<ControlOption>> WindscreenDamageCauseOptions()
        {
            var windscreenDamageTypes = await _windscreenService.GetWindscreenLookupsAsync();

            return windscreenDamageTypes.ClaimWindscreenCause?.Select(cause => new ControlOption { Key = cause.CauseCode, DisplayValue = cause.Title}).ToList();
        }

        #endregion
    }
}
