/*
 * Holds a code and description pair for a relationship.
 */
namespace CaltaZo.Mobile.Services.Api.Policy;

public class Relationship
{
	public string Code { get; set; }
	public string Description { get; set; }
}
