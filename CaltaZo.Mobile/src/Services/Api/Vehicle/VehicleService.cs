/*
 * Keeps the latest vehicle inspection details in memory and passes inspection calls through to
 * IVehicleInspectionService. RefreshInspectionDetails fetches the details, stores them in
 * InspectionDetails and then publishes them through VehicleInspectionRefreshEvent, so subscribers
 * can read either the property or the payload. VehicleBeingInspected holds an in-progress
 * inspection that callers set and read; the service itself never touches it.
 */
using System.IO;
using System.Threading.Tasks;
using CaltaZo.Mobile.Services.Api.Vehicle.Events;
using CaltaZo.Mobile.Services.Api.Vehicle.Inspection;
using Prism.Events;
using Refit;

namespace CaltaZo.Mobile.Services.Api.Vehicle
{
    public class VehicleService
    {
        private readonly IVehicleInspectionService _vehicleInspectionService;
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Starts as an empty object whose list is null, so readers get no null reference before
        /// the first refresh; only RefreshInspectionDetails replaces it.
        /// </summary>
        public VehicleInspectionInformation InspectionDetails { get; private set; }
        public SubmitInspectionDto VehicleBeingInspected { get; set; }

        public VehicleService(IVehicleInspectionService vehicleInspectionService, 
            IEventAggregator eventAggregator)
        {
            _vehicleInspectionService = vehicleInspectionService;
            _eventAggregator = eventAggregator;

            InspectionDetails = new VehicleInspectionInformation();
        }

        /// <summary>
        /// The property is assigned before the event fires, so a subscriber reading
        /// InspectionDetails sees the new value; if the fetch throws, the old value stays and
        /// nothing is published.
        /// </summary>
        public async Task RefreshInspectionDetails()
        {
            InspectionDetails = await GetVehicleInspectionDetails();
            _eventAggregator.GetEvent<VehicleInspectionRefreshEvent>().Publish(InspectionDetails);
        }

        /// <summary>
        /// Virtual, and RefreshInspectionDetails calls through it, so an override changes what the
        /// refresh stores.
        /// </summary>
        public virtual Task<VehicleInspectionInformation> GetVehicleInspectionDetails()
            => _vehicleInspectionService.GetVehicleInspectionDetails();

        public virtual Task<bool> SubmitVehicleInspection(SubmitVehicleInspectionRequest request)
            => _vehicleInspectionService.SubmitVehicleInspection(request);

        /// <summary>
        /// Every value but the stream is forwarded unchanged as a string; the stream is wrapped in
        /// a Refit StreamPart named by documentFilename, so the upload carries the file under that
        /// name.
        /// </summary>
        public virtual Task UploadInspectionDocuments(string referenceNumber,
                                                      string documentDescription,
                                                      string timeStamp,
                                                      string documentFilename,
                                                      string latitude,
                                                      string longitude,
                                                      Stream fileStream)
            => _vehicleInspectionService.UploadInspectionDocuments(referenceNumber,
                                                                   documentDescription,
                                                                   timeStamp,
                                                                   documentFilename, 
                                                                   latitude,
                                                                   longitude,
                                                                   new StreamPart(fileStream, documentFilename));
    }
}
