/*
 * Fixed string codes naming claim flows, held as constants so every caller compares against the
 * same upper-case, underscore-separated spelling.
 */
namespace CaltaZo.Mobile.Features.Client.Claims
{
    public static class ClaimFlowCode
    {
        public const string Message = "MESSAGE";
        public const string Claim = "CLAIM";
        public const string VehicleAccident = "VEHICLE_ACCIDENT";
        public const string Geyser = "GEYSER";
        public const string GeyserRescue = "GEYSER_RESCUE";
        public const string Windscreen = "WINDSCREEN";
        public const string WeatherVehicles = "WEATHER_VEHICLES";
        public const string WeatherBuildings = "WEATHER_BUILDINGS";
        public const string PetRoutineCare = "PET_ROUTINE_CARE";
        /// <summary>
        /// The value is plural ("PET_VET_VISITS") while the name is singular, so search by value
        /// when tracing where it is used.
        /// </summary>
        public const string PetVetVisit = "PET_VET_VISITS";
        public const string PetIllness = "PET_ILLNESS";
        public const string PetAccident = "PET_ACCIDENT";
        public const string Generic = "GENERIC";
    }
}
