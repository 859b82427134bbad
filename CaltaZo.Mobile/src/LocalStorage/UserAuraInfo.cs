/*
 * SQLite-net table row for one stored user. It holds contact and vehicle details, a subscription
 * id, an auth code, and flags for active state, main membership and renewal period.
 */
using SQLite;

namespace CaltaZo.Mobile.LocalStorage
{
    public class UserAuraInfo
    {
        /// <summary>
        /// SQLite assigns Id on insert because of AutoIncrement, so new rows can leave it at 0.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public long UserAuraDetailId { get; set; }
        public bool IsActive { get; set; }
        public string EmailAddress { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Gender { get; set; }
        public string Cellphone { get; set; }
        public string VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleColor { get; set; }
        public string VehicleRegistration { get; set; }
        public string AuthCode { get; set; }
        public bool IsMainMember { get; set; }
        public long SubscriptionId { get; set; }
        public bool IsInRenewalPeriod { get; set; }
    }
}
