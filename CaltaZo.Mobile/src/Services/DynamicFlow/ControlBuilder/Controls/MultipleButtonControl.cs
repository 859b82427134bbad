/*
 * Shows a choice as a column of buttons, one per ControlOption, and records the tapped option in
 * the data model before running the flow command. Options come from the metadata or, when that
 * list is missing or empty, from a JSON value in the data model. GetView clears the stored answer
 * first, so a value exists at ModelPath only after a tap in this view.
 */
using Newtonsoft.Json;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Helpers;
using CaltaZo.Mobile.Services.ServiceHelpers;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class MultipleButtonControl : FlowControlBase
    {
        public MultipleButtonControl(IEnumerable<Type> validatorTypes)
            : base(validatorTypes)
        { }

        public async override Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            _dataModel[_controlDefinition.ModelPath] = null;

            var multipleButtonMetaData = JsonConvert.DeserializeObject<MultipleButtonMetadata>(_controlDefinition.Metadata.ToString());

            // Options come from the data model when the metadata list is missing or empty;
            // the data model must then hold a value at the options model path.
            if ((multipleButtonMetaData.Options == null || multipleButtonMetaData.Options.Count < 1) &&
                _dataModel.ContainsKey(multipleButtonMetaData.OptionsModelPath))
            {
                multipleButtonMetaData.Options = JsonConvert.DeserializeObject<List<ControlOption>>(_dataModel[multipleButtonMetaData.OptionsModelPath].ToString());
            }

            var stack = new StackLayout()
            {
                Margin = new Thickness(30, 0, 30, 10)
            };

            foreach (var option in multipleButtonMetaData.Options)
            {
                // Each option's Color picks the button style through ButtonColorStyleMapper, and
                // its DisplayValue becomes the button text.
                var button1 = new OUTButton
                {
                    Text = option.DisplayValue,
                    Style = ButtonColorStyleMapper.GetStyle(option.Color),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.End,
                    Padding = ControlStyles.ButtonPadding
                };

                // The foreach variable is fresh on each iteration, so each handler stores its own
                // option. The command runs with a null parameter, after the model has been set.
                button1.Clicked += (sender, e) =>
                {
                    _dataModel[_controlDefinition.ModelPath] = option;
                    command?.Execute(null);
                };

                stack.Children.Add(button1);
            }

            await Task.CompletedTask;

            return stack;
        }
    }
}
