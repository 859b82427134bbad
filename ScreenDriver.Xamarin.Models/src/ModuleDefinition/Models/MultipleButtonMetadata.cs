/*
 * Settings for a multiple-button control: a display type, an inline option list, and a model path
 * for options.
 */
using System.Collections.Generic;
using ScreenDriver.Xamarin.Models.Enums;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class MultipleButtonMetadata
    {
        public OptionDisplayType DisplayType { get; set; }
        public List<ControlOption> Options { get; set; }
        public string OptionsModelPath { get; set; }
    }
}
