/*
 * Builds several checkbox groups from a list of sub-definitions in the metadata and places them in
 * one CheckboxGroupCollection. The collection decides selection across all groups and, when a
 * model path exists, binds its selected items to the data model. Each group's options come either
 * from a JSON array stored in the data model or from inline options in the metadata. Every group's
 * selection changes are routed to the collection, which applies the single-select setting for the
 * whole set.
 */
using CaltaZo.Mobile.Controls.CheckboxGroup;
using CaltaZo.Mobile.Controls.CheckboxGroupCollection;
using CaltaZo.Mobile.Controls.CheckboxItem;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class GroupedOptionControl : FlowControlBase
    {
        public GroupedOptionControl(IEnumerable<System.Type> validatorTypes) : base(validatorTypes)
        {
        }

        /// <summary>
        /// Options are chosen in priority order. A JArray at OptionsModelPath wins, then inline
        /// Options, then an empty list. For example, a data model array of two options overrides
        /// five inline ones.
        /// </summary>
        private List<ControlOption> GetItems(OptionControlMetadata metadata)
        {
            if (_dataModel.KeyExistsWithValue(metadata.OptionsModelPath) && _dataModel[metadata.OptionsModelPath] is JArray)
            {
                var modelPath = (JArray)_dataModel[metadata.OptionsModelPath];
                return ((JToken)modelPath).ToObject<List<ControlOption>>();
            }
            else if (metadata.Options != null)
            {
                return metadata.Options;
            }

            return new 

            List<ControlOption>();
        }

        public override Task<View> GetView(CaltaZo.Mobile.Services.ServiceHelpers.ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            var checkBoxGroupMetaData = GetMetadata<ControlGroupMetadata>();

            var checkboxGroupCollection = new CheckboxGroupCollection
            {
                SingleSelect = checkBoxGroupMetaData.SingleSelect,
                OptionDisplayType = checkBoxGroupMetaData.DisplayType
            };

            List<CheckboxGroupViewModel> items = new List<CheckboxGroupViewModel>();

            foreach (var definition in checkBoxGroupMetaData.Controls)
            {
                // Each sub-definition's metadata is turned back into text and parsed as option
                // metadata, whatever its runtime type.
                var metaData = JsonConvert.DeserializeObject<OptionControlMetadata>(definition.Metadata.ToString());

                var checkBoxGroupViewModel = new CheckboxGroupViewModel
                {
                    IsSingleSelect = metaData.SingleSelect,
                    HeaderText = metaData.HeaderText,
                    OptionDisplayType = checkBoxGroupMetaData.DisplayType,
                    EvaluateSelectionAction = item =>
                    {
                        checkboxGroupCollection.EvaluateSelection(item);
                    }
                };

                // The DefaultFlag starts each item toggled and is also recorded as the item's
                // default value.
                checkBoxGroupViewModel.Items = GetItems(metaData)
                .Select(item => new CheckboxItemViewModel
                {
                    SelectionChanged = checkBoxGroupViewModel.SelectionChanged,
                    Text = item.DisplayValue,
                    Description = item.Description,
                    Toggled = item.DefaultFlag,
                    IsDefaultValue = item.DefaultFlag,
                    Option = item
                }).ToList();

                // A group with a single option hides that option's separator.
                if (checkBoxGroupViewModel.Items.Count == 1)
                {
                    checkBoxGroupViewModel.Items[0].IsItemSeparatorVisible = false;
                }

                items.Add(checkBoxGroupViewModel);
            }
            // Last() requires at least one sub-definition; an empty Controls list throws here.
            items.Last().IsGroupSeparatorVisible = false;
            checkboxGroupCollection.Groups = items;

            // Without a model path the selections are not written to the data model.
            if (_controlDefinition.ModelPath != null)
            {
                checkboxGroupCollection.SetBinding(CheckboxGroupCollection.SelectedItemsProperty,
                    GetBinding(_controlDefinition.ModelPath));
            }

            // This is called after the groups and the optional binding are in place.
            checkboxGroupCollection.SetSelectedItems();

            return Task.FromResult<View>(checkboxGroupCollection);
        }
    }
}
