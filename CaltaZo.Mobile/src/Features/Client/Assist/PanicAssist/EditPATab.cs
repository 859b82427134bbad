/*
 * The four tabs of an edit screen: personal, vehicle, medical, emergency.
 */
namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    public enum EditPATab
    {
        Personal,
        Vehicle,
        Medical,
        Emergency
    }
}
