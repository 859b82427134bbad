/*
 * One labelled vehicle view photo from an inspection, with capture time, position and image file.
 */
using System;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Services.Api.Vehicle.Inspection
{
    public sealed class VehicleViewPictureInformation
    {
        public string Label { get; set; }
        public DateTime TimeStamp { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public FileBase InspectionImage { get; set; }
    }
}
