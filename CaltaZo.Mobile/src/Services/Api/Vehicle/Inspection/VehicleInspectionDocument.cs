/*
 * One document to upload for an inspection: reference numbers, category, description and file
 * name, the content stream, and its capture time and position.
 */
using System;
using System.IO;
using Xamarin.Essentials;

namespace CaltaZo.Mobile.Services.Api.Vehicle.Inspection
{
    public class VehicleInspectionDocument
    {
        public string ReferenceNumber { get; set; }
        public string FromFile { get; set; }
        public string Category { get; set; }
        public string UpdateUser { get; set; }
        public string DocumentDescription { get; set; }
        public string DocumentFilename { get; set; }
        public string SecondaryReference { get; set; }
        /// <summary>
        /// Holds a live Stream rather than bytes, so it has to stay readable until the upload reads
        /// it.
        /// </summary>
        public Stream DocumentContents { get; set; }
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Uses this namespace's own Location type.
        /// </summary>
        public Location ImageLocation { get; set; }
    }
}
