/*
 * Wraps the list of inspection documents to upload in one request.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Vehicle.Inspection
{
    public class UploadVehicleInspectionDocumentRequest
    {
        public List<VehicleInspectionDocument> Documents { get; set; }

    }
}
