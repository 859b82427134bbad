/*
 * A suburb record whose Name must be present for DataAnnotations validation to pass.
 */
using System.ComponentModel.DataAnnotations;
namespace ScreenDriver.Xamarin.Models.ModuleDefinition.Models
{
	public class Suburb
	{
		public string Country { get; set; }
		public string PostalCode { get; set; }
		public string City { get; set; }
		public string CountryCode { get; set; }
		public string Code { get; set; }
		public string Province { get; set; }

		[Required(ErrorMessage = "Please enter the practice suburb")]
		public string Name { get; set; }
		/// <summary>
		/// Joins name, city and postal code; for example, Name A, City B and PostalCode 1234 give
		/// "A, B, 1234", and null parts become empty.
		/// </summary>
		public string DisplayName => $"{Name}, {City}, {PostalCode}";
	}
}
