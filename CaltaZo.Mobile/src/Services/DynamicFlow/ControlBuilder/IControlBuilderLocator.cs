/*
 * Picks the flow control that builds a screen element from its definition, bound to the shared
 * data model dictionary.
 */
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder
{
    public interface IControlBuilderLocator
    {
        IFlowControl GetBuilder(ControlDefinition controlDefinition, ObservableDictionary<string, object> dataModel);
    }
}
