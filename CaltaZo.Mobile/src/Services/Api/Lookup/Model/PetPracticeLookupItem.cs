/*
 * Pet practice lookup entry: a key and value pair, plus the practice's street, suburb, postal code
 * and province.
 */
namespace CaltaZo.Mobile.Services.Api.Lookup.Model

{
    public class PetPracticeLookupItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public PetPracticeLocationDetails LocationDetails { get; set; }
    }

    public class PetPracticeLocationDetails
    {
        public string Suburb { get; set; }
        public string Street { get; set; }
        public string PostalCode { get; set; }
        public string Province { get; set; }
    }
}
