/*
 * Creates a flow control for a control definition. It resolves the IFlowControl registered under
 * the definition's Type name, then initializes that control with the definition and the shared
 * data model before returning it.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System;
using static CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls.FlowControlBase;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder
{
    public class ControlBuilderLocator : IControlBuilderLocator
    {
        public IFlowControl GetBuilder(ControlDefinition controlDefinition, ObservableDictionary<string, object> dataModel)
        {
            try
            {
                var control = App.AppContainer.Resolve(typeof(IFlowControl), controlDefinition.Type.ToString()) as FlowControlBase;
                control.Initialize(controlDefinition, dataModel);
                return control;
            }
            catch (Exception ex)
            {
                // Any failure is tagged with the requested key and rethrown with its original
                // stack. This includes a registration that is not a FlowControlBase, where the
                // as-cast yields null and Initialize then throws.
                ex.Data["ControlBuilderLocator"] = $"Could not find requested key '{ controlDefinition.Type.ToString() }'.";
                throw;
            }
        }
    }
}
