/*
 * Builds a repeating group of child controls, bound to a list of per-entry dictionaries stored
 * under the control's model path. GetView loads any stored list and renders every metadata child
 * once per entry through AddChildView. With no stored value, it starts one blank entry through
 * AddControlsToList. In both cases it appends the add-another button and writes the list back to
 * the data model. Entries added later by the button therefore grow the same list object the data
 * model holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Services.ServiceHelpers;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class RepeaterControl : FlowControlBase
    {
        private readonly IControlBuilderLocator _controlBuilderLocator;
        private readonly Button _addAnotherButton = new Button();
        /// <summary>
        /// One dictionary per repetition, and each child builder reads and writes only its own
        /// entry. It is replaced in GetView when a value is already stored, and grown by
        /// AddControlsToList.
        /// </summary>
        private List<ObservableDictionary<string, object>> _controlModels;

        public RepeaterControl(IEnumerable<Type> validatorTypes, IControlBuilderLocator controlBuilderLocator) :
            base(validatorTypes)
        {
            _controlBuilderLocator = controlBuilderLocator;
            _controlModels = new List<ObservableDictionary<string, object>>();
        }

        public override async Task<View> GetView(ServiceProvider services, ICommand command = null,
            bool isGoingBack = false)
        {
            var metadata = GetMetadata<RepeatableControlMetadata>();
            var container = new StackLayout();

            container.Children.Add(LabelControl.GetSubHeadingLabel(_controlDefinition.Label));

            if (_dataModel.KeyExistsWithValue(_controlDefinition.ModelPath))
            {
                // Stored data in JSON form arrives as a JArray, so it is turned into typed
                // dictionaries by way of its JSON text. Otherwise the value is expected to be the
                // typed list already.
                if (_dataModel[_controlDefinition.ModelPath] is JArray)
                {
                    _controlModels = JsonConvert.DeserializeObject<List<ObservableDictionary<string, object>>>(
                        _dataModel[_controlDefinition.ModelPath].ToString());
                }
                else
                {
                    _controlModels = _dataModel[_controlDefinition.ModelPath] as
                        List<ObservableDictionary<string, object>>;
                }

                // Children are rendered entry by entry. For 2 entries and 3 child definitions, the
                // container holds the heading, then 6 child views in entry order, then the button.
                foreach (var model in _controlModels)
                {
                    foreach (var c in metadata.Children)
                    {
                        await AddChildView(services, c, model, container);
                    }
                }

                CreateAddAnotherButton(services, metadata, container);
                // Storing the live list replaces a deserialized JArray, so entries added by later
                // clicks are part of the stored value.
                _dataModel[_controlDefinition.ModelPath] = _controlModels;

                return container;
            }

            await AddControlsToList(services, metadata, container);
            CreateAddAnotherButton(services, metadata, container);
            _dataModel[_controlDefinition.ModelPath] = _controlModels;

            return container;
        }

        /// <summary>
        /// Configures the single button field and appends it as the container's last child; each
        /// click adds a new blank entry with its child views.
        /// </summary>
        private void CreateAddAnotherButton(ServiceProvider services, RepeatableControlMetadata metadata,
            StackLayout container)
        {
            _addAnotherButton.Text = "ADD ANOTHER TREATMENT";
            _addAnotherButton.ContentLayout = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Left, 5);
            _addAnotherButton.ImageSource = ImageSource.FromFile("PAAddWhite");
            _addAnotherButton.Margin = new Thickness(27, 0, 27, 10);
            _addAnotherButton.ImageSource = "icon_member_add_button_green";
            _addAnotherButton.Style = (Style)BaseStyleResourceDictionary["OUTPrimaryButtonGreen"];
            _addAnotherButton.Clicked += async (sender, args) => { await AddControlsToList(services, metadata, container); };
            container.Children.Insert(container.Children.Count, _addAnotherButton);
        }

        /// <summary>
        /// The entry is added to the list before its children are built, so each child builder gets
        /// the same dictionary object the list holds.
        /// </summary>
        private async Task AddControlsToList(ServiceProvider services, RepeatableControlMetadata metadata,
            StackLayout container)
        {
            var model = new ObservableDictionary<string, object>();
            _controlModels.Add(model);

            foreach (var c in metadata.Children)
            {
                await AddChildView(services, c, model, container);
            }

            // New child views are appended after the button, so it is moved back to the end to
            // stay last. On the first build the button is not present yet, and this step is
            // skipped.
            if (container.Children.Contains(_addAnotherButton))
            {
                container.Children.Remove(_addAnotherButton);
                container.Children.Insert(container.Children.Count, _addAnotherButton);
            }
        }

        private async Task AddChildView(ServiceProvider services, ControlDefinition displayField,
            ObservableDictionary<string, object> model, StackLayout container)
        {
            // Option children may take their options from the parent data model. The value under
            // OptionsInParentModelPath is copied once into the entry dictionary under the same
            // key, so the child builder finds it in its own model.
            if (displayField.Type == ScreenDriver.Xamarin.Models.Enums.ControlType.Option)
            {
                var metaData = GetMetadata<OptionControlMetadata>(displayField.Metadata);
                if (!string.IsNullOrEmpty(metaData.OptionsInParentModelPath) && _dataModel.TryGetValue(metaData.OptionsInParentModelPath, out object options))
                {
                    if (!model.ContainsKey(metaData.OptionsInParentModelPath))
                    {
                        model.Add(metaData.OptionsInParentModelPath, options);
                    }
                }
            }

            // Binding the builder to the entry dictionary keeps each repetition's values separate.
            var builder = _controlBuilderLocator.GetBuilder(displayField, model);
            var view = await builder.GetView(services);
            container.Children.Add(view);
        }
    }
}
