/*
 * Describes one linked device record by id, with paired numeric codes and display names for type,
 * status and refresh status, plus timestamps. Every number and date is nullable, so any of them
 * may be absent.
 */
using System;

namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class HealthCloudDevice
    {
        public string DeviceId { get; set; }
        public int? DeviceType { get; set; }
        public string DeviceTypeName { get; set; }
        public int? Status { get; set; }
        public string StatusName { get; set; }
        public DateTime? RefreshDateTime { get; set; }
        public int? RefreshStatus { get; set; }
        public string RefreshStatusName { get; set; }
        public DateTime? Created { get; set; }
        public DateTime? LastTokenUpdate { get; set; }
    }
}
