
/*
 * Carries four boolean flags inside PolicyInformation; each reads false unless the response sets
 * it.
 */
namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class Banners
    {
        public bool PostToEmail { get; set; }
        public bool LicenceDiscRenewal { get; set; }
        public bool ShowVehicleFines { get; set; }
        public bool EnableLicenceRenewal { get; set; }
    }
}
