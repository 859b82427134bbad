/*
 * Event data that pairs a responder's location DTO with an ETA string. Both values are set once in
 * the constructor and only read after that.
 */
using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO;
using System;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
	public class ResponderLocationsUpdatedEventArgs : EventArgs
	{
		public Location ResponderLocation { get; }
		public string ResponderETA { get; }

		public ResponderLocationsUpdatedEventArgs(Location responderLocation, string responderEta)
		{
			ResponderLocation = responderLocation;
			ResponderETA = responderEta;
		}
	}
}
