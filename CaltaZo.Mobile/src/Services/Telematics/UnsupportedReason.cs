/*
 * Why telematics is unsupported; device is negative, unspecified is zero.
 */
namespace CaltaZo.Mobile.Services.Telematics
{
    public enum UnsupportedReason
    {
        Device = -1,
        NotSpecified = 0,
        OSVersion = 1,
        PlayServicesVersion = 2
    }
}
