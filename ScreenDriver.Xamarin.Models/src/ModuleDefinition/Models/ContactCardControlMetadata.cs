/*
 * Contact card content: title, name, number, email and email subject each have a literal value.
 * All of them except the title also have a model path property.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
    public class ContactCardControlMetadata
    {
        public string ContactTitle { get; set; }
        public string ContactName { get; set; }
        public string ContactNameModelPath { get; set; }
        public string ContactNumber { get; set; }
        public string ContactNumberModelPath { get; set; }
        public string ContactEmail { get; set; }
        public string ContactEmailModelPath { get; set; }
        public string ContactEmailSubject { get; set; }
        public string ContactEmailSubjectModelPath { get; set; }
    }
}
