/*
 * Features that can collect feedback. Each member carries a FirebaseName label and a PageHeading
 * through EnumDescription. No values are assigned, so each member's integer follows declaration
 * order, and inserting a member shifts every later value. Label styles vary between spaces,
 * hyphens, underscores and capitals, so each label must be used exactly as written.
 */
using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Features.Feedback
{
    public enum FeedbackFeatureType
    {
        [EnumDescription(FirebaseName = "Overall app rating", PageHeading = "Overall app rating")]
        AppRating,
        [EnumDescription(FirebaseName = "WindscreenClaim", PageHeading = "Windscreen claim")]
        WindscreenClaim,
        [EnumDescription(FirebaseName = "GeyserClaim", PageHeading = "Geyser claim")]
        GeyserClaim,
        [EnumDescription(FirebaseName = "GenericClaim", PageHeading = "Generic claim")]
        GenericClaim,
        [EnumDescription(FirebaseName = "Sign-up", PageHeading = "Sign-up")]
        Signup,
        [EnumDescription(FirebaseName = "SmartDrive", PageHeading = "SmartDrive")]
        SmartDriveMenu,
        [EnumDescription(FirebaseName = "SmartDriveDeregistration", PageHeading = "SmartDriveDeregistration")]
        SmartDriveDeregistration,
        /// <summary>
        /// The heading "Add an item" differs from the label, so the two strings cannot be derived
        /// from each other.
        /// </summary>
        [EnumDescription(FirebaseName = "OOTH", PageHeading = "Add an item")]
        OOTH,
        /// <summary>
        /// The label "CLAIMTRACKER" is singular and capitalised, while the member name is
        /// ClaimsTracker.
        /// </summary>
        [EnumDescription(FirebaseName = "CLAIMTRACKER", PageHeading = "Claim tracker")]
        ClaimsTracker,
        [EnumDescription(FirebaseName = "Panic-Assistance", PageHeading = "Panic Assistance")]
        Aura,
        [EnumDescription(FirebaseName = "Vehicle-Inspection", PageHeading = "Vehicle Inspection")]
        VehicleInspection,
        [EnumDescription(FirebaseName = "License-disc-renewal", PageHeading = "License disc renewal")]
        LicenseDiscRenewal,
        /// <summary>
        /// The heading reads "Claim cancelled" although the member and label say withdrawn.
        /// </summary>
        [EnumDescription(FirebaseName = "ClaimWithdrawn", PageHeading = "Claim cancelled")]
        ClaimWithdrawn,
        [EnumDescription(FirebaseName = "Vehicle-Accident-Claim", PageHeading = "Vehicle Accident Claim")]
        VehicleAccidentClaim,
        /// <summary>
        /// This label and the next use lower-case words with underscores, unlike the hyphenated
        /// labels above them.
        /// </summary>
        [EnumDescription(FirebaseName = "missed_payment", PageHeading = "Missed Payment")]
        MissedPayment,
        [EnumDescription(FirebaseName = "change_debit_order_date", PageHeading = "Change Debit Order Date")]
        ChangeDebitOrder,
        /// <summary>
        /// This label uses spaces, and its heading adds the word "claim".
        /// </summary>
        [EnumDescription( FirebaseName = "Pet Vet Visit", PageHeading = "Pet Vet Visit claim")]
        PetVetVisit,
        [EnumDescription( FirebaseName = "digital_vehicle_assessment", PageHeading = "Vehicle Assessment")]
        DigitalVehicleAssessment
    }
}
