/*
 * A pet practice lookup entry. When DataAnnotations validation finds Value null, empty or
 * whitespace, it reports the Required message.
 */
using System.ComponentModel.DataAnnotations;

namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class PetPracticeLookupItem
    {
        public string Key { get; set; }
        
        [Required(ErrorMessage = "Please select pet practice")]
        public string Value { get; set; }
        public PetPracticeLocationDetails LocationDetails { get; set; }
    }
}
