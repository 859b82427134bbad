/*
 * Dashboard carousel page kinds, numbered explicitly from 1 to 11, so default(CarouselPageType),
 * which is 0, matches no member.
 */
namespace CaltaZo.Mobile.Features.Client.Dashboard
{
    public enum CarouselPageType
    {
        LifeQuote = 1,
        OutThereQuote = 2,
        OutAndAboutQuote = 3,
        PanicAssistInvite = 4,
        SmartDrive = 5,
        WindscreenClaim = 6,
        ActiveClaim = 7,
        EligibleForSPCClaim = 8,
        PanicAssistIntro = 9,
        VehicleInspection = 10,
        ChangeRiskStartDate = 11
    }
}
