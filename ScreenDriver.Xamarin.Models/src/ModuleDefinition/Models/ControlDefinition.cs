/*
 * Describes one control on a step. Type names the control kind, and the untyped Metadata can carry
 * any of the control metadata classes. The control also has optional visibility and validation
 * rules.
 */
using System.Collections.Generic;
using ScreenDriver.Xamarin.Models.Enums;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class ControlDefinition
    {
        public string ModelPath { get; set; }
        public string Name { get; set; }
        public ControlType Type { get; set; }
        public string Label { get; set; }
        public string Placeholder { get; set; }
        public object Metadata { get; set; }
        public bool PrePopulate { get; set; }
        /// <summary>
        /// An unset DataSource is zero, which names no DataSource member.
        /// </summary>
        public DataSource DataSource { get; set; }
        public VisibilityExpression VisibilityExpression { get; set; }
        public List<ValidationInstruction> ValidationInstructions { get; set; }
    }
}
