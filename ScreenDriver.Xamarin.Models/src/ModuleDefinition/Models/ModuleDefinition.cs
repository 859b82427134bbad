/*
 * Top of the definition tree: a module with a required name, application and flow list, where each
 * flow holds steps of controls.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class ModuleDefinition
    {
        [Required]
        public string Name { get; set; }

        [Required]
        public string Application { get; set; }

        [Required]        
        public List<FlowDefinition> Flows { get; set; }
    }
}
