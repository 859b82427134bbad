/*
 * Lists named features; members count from zero in declared order, so inserting or reordering one
 * shifts the numeric value of every later member, and any stored numbers would then point at a
 * different feature.
 */
namespace ScreenDriver.Xamarin.Models.FeatureManager
{
    public enum Features
    {
        Developement,
        Funeral,
        PanicAssist,
        UberForRescue,
        MarketingNotifications,
        FaceToFace,
        FaceToFaceOnlyClient,
        StratosPolicyAdmin,
        Whizzoh,
        DriveLessCampaign,
        PolicyBanner,
        DriveInCentre,
        IncompleteClaims,
        NonClientContactDetailsUpdate,
        ClaimUploadCategories,
        MotorcycleOldBP,
        MissedPayments,
        HomeAssist,
        LeadLimits,
        MissedPaymentCheckersProducts,
        SPConnect,
        DigitalVehicleAssessment
    }
}
