/*
 * Lists the child control definitions that a repeatable control holds.
 */
using System.Collections.Generic;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class RepeatableControlMetadata
    {
        public List<ControlDefinition> Children { get; set; }
    }
}
