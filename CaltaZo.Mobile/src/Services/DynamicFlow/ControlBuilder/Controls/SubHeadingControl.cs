/*
 * Renders sub-heading metadata as the shared sub-heading label, the same one RepeaterControl uses
 * for its title. Unlike its sibling controls, it deserializes the metadata directly from the
 * definition's JSON text. It returns the label as a completed task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Services.ServiceHelpers;

using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;

using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class SubHeadingControl : FlowControlBase
    {
        public SubHeadingControl(IEnumerable<Type> validatorTypes) : base(validatorTypes)
        {
        }

        public override Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            var metadata = JsonConvert.DeserializeObject<SubHeadingControlMetadata>(_controlDefinition.Metadata.ToString());
            return Task.FromResult<View>(LabelControl.GetSubHeadingLabel(metadata.SubHeading));
        }
    }
}
