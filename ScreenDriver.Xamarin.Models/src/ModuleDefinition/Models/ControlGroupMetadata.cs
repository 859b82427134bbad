/*
 * Groups control definitions under one display type, with a single-select flag.
 */
using System.Collections.Generic;

using ScreenDriver.Xamarin.Models.Enums;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class ControlGroupMetadata
    {
        public OptionDisplayType DisplayType { get; set; }
        public bool SingleSelect { get; set; }
        public List<ControlDefinition> Controls { get; set; }
    }
}
