/*
 * Settings for an add-contact control: model paths for name and surname, labels and placeholders
 * for name and number, a default-prefix flag, minimum and maximum contact counts, and an analytics
 * property.
 */
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
	public class AddContactControlMetadata
	{
		public string NameModelPath { get; set; }
		public string SurnameModelPath { get; set; }
		public string NameLabel { get; set; }
		public string NamePlaceHolder { get; set; }
		public string NumberLabel { get; set; }
		public string NumberPlaceholder { get; set; }
		public bool SelectDefaultPrefix { get; set; }
		public int MaxContacts { get; set; }
		public int MinContacts { get; set; }
		public string AnalyticsProperty { get; set; }
	}
}
