using System.Collections.Generic;

namespace CaltaZo.Mobile.Features.Feedback
{
    /// <summary>
    /// The phrases a user can tap to say what was good or bad after rating a journey: a 3-star
    /// rating offers the neutral sets. Every journey offers the same phrases; each read gives a
    /// new list.
    /// </summary>
    public static class FeedbackLookups
    {
        private static List<string> Good => new List<string> { "Easy to use", "Quick", "Clear", "Helpful" };
        private static List<string> Bad => new List<string> { "Too slow", "Confusing", "Too many steps", "Not helpful" };
        private static List<string> NeutralGood => new List<string> { "Easy to use", "Quick" };
        private static List<string> NeutralBad => new List<string> { "Could be faster", "Could be clearer" };

        public static List<string> AppRatingGood => Good;
        public static List<string> AppRatingBad => Bad;
        public static List<string> AppRatingNeutralGood => NeutralGood;
        public static List<string> AppRatingNeutralBad => NeutralBad;
        public static List<string> AuraRatingGood => Good;
        public static List<string> AuraRatingBad => Bad;
        public static List<string> AuraRatingNeutralGood => NeutralGood;
        public static List<string> AuraRatingNeutralBad => NeutralBad;
        public static List<string> ChangeDebitOrderGood => Good;
        public static List<string> ChangeDebitOrderBad => Bad;
        public static List<string> ChangeDebitOrderNeutralGood => NeutralGood;
        public static List<string> ChangeDebitOrderNeutralBad => NeutralBad;
        public static List<string> ClaimsRatingGood => Good;
        public static List<string> ClaimsRatingBad => Bad;
        public static List<string> ClaimsRatingNeutralGood => NeutralGood;
        public static List<string> ClaimsRatingNeutralBad => NeutralBad;
        public static List<string> MissedPaymentsGood => Good;
        public static List<string> MissedPaymentsBad => Bad;
        public static List<string> MissedPaymentsNeutralGood => NeutralGood;
        public static List<string> MissedPaymentsNeutralBad => NeutralBad;
        public static List<string> SmartDriveGood => Good;
        public static List<string> SmartDriveBad => Bad;
        public static List<string> SmartDriveNeutralGood => NeutralGood;
        public static List<string> SmartDriveNeutralBad => NeutralBad;
        public static List<string> VehicleAccidentClaimGood => Good;
        public static List<string> VehicleAccidentClaimBad => Bad;
        public static List<string> VehicleAccidentClaimNeutralGood => NeutralGood;
        public static List<string> VehicleAccidentClaimNeutralBad => NeutralBad;
        public static List<string> PetVetVisitGood => Good;
        public static List<string> PetVetVisitBad => Bad;
        public static List<string> PetVetVisitNeutralGood => NeutralGood;
        public static List<string> OOTHGood => Good;
        public static List<string> OOTHBad => Bad;
        public static List<string> AppSignupGood => Good;
        public static List<string> AppSignupBad => Bad;
        public static List<string> CPetVetVisitNeutralBad => NeutralBad;
    }
}
