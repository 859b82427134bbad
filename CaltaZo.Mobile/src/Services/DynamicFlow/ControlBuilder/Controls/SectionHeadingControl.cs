/*
 * Turns section heading metadata into one heading label with margins of 30 at the sides and 3 on
 * top. Nothing is awaited, so the label is returned as an already completed task.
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
    public class SectionHeadingControl : FlowControlBase
    {
        public SectionHeadingControl(IEnumerable<Type> validatorTypes) : base(validatorTypes)
        {
        }

        public override Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            var metadata = GetMetadata<SectionHeadingControlMetadata>();
            var label = new Label
            {
                Style = (Style)BaseStyleResourceDictionary["ChatFlowLabelHeading"],
                Text = metadata.Heading,
                Margin = new Thickness(30, 3, 30, 0)
            };
            // Task.FromResult lets this synchronous build satisfy the async GetView signature.
            return Task.FromResult<View>(label);
        }
    }
}
