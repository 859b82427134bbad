/*
 * Insurance types a dashboard card can show; Personal is the zero default.
 */
namespace CaltaZo.Mobile.Features.Client.Dashboard
{
    public enum InsuranceType
    {
        Personal,
        Life,
        Home,
        Business,
        OUTthere,
        Funeral,
        Pet,
        FaceToFace
    }
}
