/*
 * Result of a vehicle details update: a success flag and a message.
 */
namespace CaltaZo.Mobile.Services.Api.Policy;

public class UpdateVehicleInformationResult
{
	public bool Success { get; set; }
	public string Message { get; set; }
}
