/*
 * Holds the free-text description of one vehicle modification.
 */
namespace CaltaZo.Mobile.Services.Api.Policy;

public class Modification
{
	public string Description { get; set; }
}
