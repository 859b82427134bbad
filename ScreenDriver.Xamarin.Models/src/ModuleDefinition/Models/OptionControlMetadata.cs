/*
 * Settings for an option control. It holds a display type, options given inline or through model
 * paths, link and header text, and a selected parent option. Flags control rich selection, single
 * selection, continuing on select and single-column layout.
 */
using System.Collections.Generic;
using ScreenDriver.Xamarin.Models.Enums;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class OptionControlMetadata
    {
        public OptionDisplayType DisplayType { get; set; }
        public List<ControlOption> Options { get; set; }
        public string LinkText { get; set; }
        public string OptionsModelPath { get; set; }
        public string OptionsInParentModelPath { get; set; }
        public bool ForceRichSelector { get; set; }
        public bool ContinueOnSelect { get; set; }
        public string RichSelectorSubheading { get; set; }
        public string HeaderText { get; set; }
        public ControlOption SelectedParent { get; set; }
        public bool SingleSelect { get; set; }
        /// <summary>
        /// ForceSingleColumn starts false, the same as the bool default.
        /// </summary>
        public bool ForceSingleColumn { get; set; } = false;
        public string ForceSingleColumnModelPath { get; set; }
    }
}
