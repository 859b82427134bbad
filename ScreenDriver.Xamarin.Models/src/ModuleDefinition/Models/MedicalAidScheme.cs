/*
 * Plain data for a medical aid scheme; RegistrationDate is held as text, not DateTime.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class MedicalAidScheme
    {
        public string SchemeName { get; set; }
        public string SchemeType { get; set; }
        public string Telephone { get; set; }
        public string RegistrationDate { get; set; }
    }
}
