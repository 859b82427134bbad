/*
 * Address parts of a pet practice, held by PetPracticeLookupItem.LocationDetails.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class PetPracticeLocationDetails
    {
        public string Suburb { get; set; }
        public string Street { get; set; }
        public string PostalCode { get; set; }
        public string Province { get; set; }
    }
}
