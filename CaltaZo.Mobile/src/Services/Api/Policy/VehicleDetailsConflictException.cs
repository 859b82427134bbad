using System;

namespace CaltaZo.Mobile.Services.Api.Policy;

/// <summary>
/// The policy cannot take a vehicle update now (HTTP 409); Message is the text for the user,
/// the title names the conflict.
/// </summary>
public class VehicleDetailsConflictException : Exception
{
	public VehicleDetailsConflictException(string title, string message) : base(message)
	{
		Title = title;
	}

	public string Title { get; }
}
