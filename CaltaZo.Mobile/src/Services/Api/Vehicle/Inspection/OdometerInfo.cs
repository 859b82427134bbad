/*
 * An odometer reading captured during inspection, with its time, position and photo.
 */
using System;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Services.Api.Vehicle.Inspection
{
    public class OdometerInfo
    {
        /// <summary>
        /// Nullable, so "no reading" can be told apart from zero.
        /// </summary>
        public decimal? OdometerReading { get; set; }
        public DateTime TimeStamp { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public FileBase OdometerImage { get; set; }
    }
}
