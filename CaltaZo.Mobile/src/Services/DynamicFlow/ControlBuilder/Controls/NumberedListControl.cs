/*
 * Displays a numbered list of text items, each in a material card with a round number badge beside
 * its label. Items from the data model at ItemsModelPath come first, followed by any items from
 * the metadata. Numbering runs across both sources, so model values a and b plus metadata item c
 * give 1 a, 2 b and 3 c.
 */
using Newtonsoft.Json;
using CaltaZo.Mobile.Resources;
using CaltaZo.Mobile.Services.ServiceHelpers;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class NumberedListControl : FlowControlBase
    {
        /// <summary>
        /// The layout is created once in the constructor, and GetView adds cards to it and returns
        /// it.
        /// </summary>
        private readonly StackLayout _layout;

        public NumberedListControl(IEnumerable<Type> validatorTypes) : base(validatorTypes)
        {
            _layout = GetLayout();
        }

        public async override Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            NumberedListControlMetadata listMetaData = GetMetadata<NumberedListControlMetadata>();

            List<string> items = new List<string>();

            if (_dataModel.KeyExistsWithValue(listMetaData.ItemsModelPath))
            {
                // The model value is read back through its JSON text, and a null result adds
                // nothing.
                List<string> modelValues = JsonConvert.DeserializeObject<List<string>>(_dataModel[listMetaData.ItemsModelPath].ToString());
                if (modelValues != null)
                {
                    items.AddRange(modelValues);
                }
            }

            if (listMetaData.Items != null)
            {
                items.AddRange(listMetaData.Items);
            }

            var count = 0;
            foreach (var item in items)
            {
                // The pre-increment numbers items from 1. The badge uses size 25 and padding 12,
                // which gives a 13-point number on the Primary colour.
                _layout.Children.Add(GetMaterialCard(
                    GetHorizontalLayout(
                        LabelControl.GetRoundLabel(
                            (++count).ToString(),
                            (Color)BaseStyleResourceDictionary["Primary"],
                            (Style)BaseStyleResourceDictionary["ChatFlowLabelWhite"],
                            25, 12
                        ),
                        LabelControl.GetTextLabel(item))));
            }

            await Task.CompletedTask;

            return _layout;
        }
    }
}
