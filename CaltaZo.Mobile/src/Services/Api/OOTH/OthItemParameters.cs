/*
 * Holds the five values that describe an item: facility number, secondary code, make, model and
 * SumOUTsured.
 */
namespace CaltaZo.Mobile.Services.Api.OOTH
{
    public class OthItemParameters
    {
        public string FacilityNumber { get; set; }
        public string SecondaryCode { get; set; }
        public string ItemMake { get; set; }
        public string ItemModel { get; set; }
        public decimal SumOUTsured { get; set;}
    }
}
