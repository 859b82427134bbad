/*
 * Renders sub-text metadata as one styled label with margins of 30 at the sides and 7 below. The
 * label is returned as a completed task because nothing is awaited.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using CaltaZo.Mobile.Services.ServiceHelpers;

using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;

using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class SubTextControl : FlowControlBase
    {
        public SubTextControl(IEnumerable<Type> validatorTypes) : base(validatorTypes)
        {
        }

        public override Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            var metadata = GetMetadata<SubTextControlMetadata>();
            var label = new Label
            {
                Style = (Style)BaseStyleResourceDictionary["ChatFlowLabelSubText"],
                Text = metadata.SubText,
                Margin = new Thickness(30, 0, 30, 7)
            };
            return Task.FromResult<View>(label);
        }
    }
}
