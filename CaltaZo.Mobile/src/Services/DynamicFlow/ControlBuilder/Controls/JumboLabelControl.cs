/*
 * Shows a single large heading. GetView reads the Heading from the control's JSON metadata and
 * builds the label through LabelControl.GetJumboLabel, which applies the JumboLabel style and
 * 30-unit side margins. No data model value is read or written.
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
    public class JumboLabelControl : FlowControlBase
    {
        public JumboLabelControl(IEnumerable<Type> validatorTypes)
            : base(validatorTypes)
        { }

        public async override Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            var metadata = JsonConvert.DeserializeObject<JumboLabelControlMetadata>(_controlDefinition.Metadata.ToString());

            await Task.CompletedTask;

            return LabelControl.GetJumboLabel(metadata.Heading);
        }
    }
}
