/*
 * Groups of fixed string and numeric constants: one map point, OTP contact types, product codes,
 * pet risk subtypes and windscreen claim decisions. Each group is a static class of const fields,
 * so values are compiled into the code that uses them.
 */
namespace CaltaZo.Mobile.Helpers
{
    public static class CaltaZoLocation
    {
        /// <summary>
        /// A fixed point as decimal-degree latitude and longitude; the negative latitude places it
        /// south of the equator.
        /// </summary>
        public const double LATITUDE = -25.8489425;
        public const double LONGITUDE = 28.1764824;
    }

    public static class OTPContactType
    {
        /// <summary>
        /// These values are spelled the same as the Email and CellNumber members of
        /// SignupConfirmationType, so either can be compared as text.
        /// </summary>
        public const string OTP_EMAIL = "Email";
        public const string OTP_CELL = "CellNumber";
    }

    /// <summary>
    /// Most codes are three letters with A or M at the end for annual or monthly, for example
    /// PERSONAL_ANNUAL "OUA" against PERSONAL_MONTHLY "OUM".
    /// </summary>
    public static class ProductCodes
    {
        public const string BOE_ANNUAL = "BOA";
        public const string COMMERCIAL_FLEET_ANNUAL = "CFA";
        public const string COMMERCIAL_FLEET_MONTHLY = "CFM";
        public const string COMMERCIAL_ANNUAL = "COA";
        public const string COMMERCIAL_MONTHLY = "COM";
        public const string FUNERAL_LIFE_MONTHLY = "FLM";
        public const string FIRST_NATIONAL_ANNUAL = "FNA";
        public const string FIRST_NATIONAL_MONTHLY = "FNM";
        public const string LIFE_PROTECTOR_ANNUAL = "LPA";
        public const string LIFE_PROTECTOR_MONTHLY = "LPM";
        public const string NATSURE_ANNUAL = "NAA";
        public const string NATSURE_MONTHLY = "NAM";
        public const string NAMIBIAN_COMMERCIAL_MONTHLY = "NCM";
        public const string NAMIBIAN_COMMERCIAL_FLEET_ANNUAL = "NFA";
        public const string NAMIBIAN_COMMERCIAL_FLEET_MONTHLY = "NFM";
        public const string NAMIBIAN_HOMELOANS_ANNUAL = "NHA";
        public const string NAMIBIAN_HOMELOANS_MONTHLY = "NHM";
        public const string NAMIBIAN_PERSONAL_ANNUAL = "NPA";
        /// <summary>
        /// Monthly counterpart of NAMIBIAN_PERSONAL_ANNUAL ("NPA"), following the A/M suffix rule.
        /// </summary>
        public const string NAMIBIAN_PERSONAL_MONTHLY = "NPM";
        public const string CALTAZO_BUSINESS_ANNUAL = "OBA";
        public const string CALTAZO_BUSINESS_MONTHLY = "OBM";
        public const string CREDIT_LIFE_ANNUAL = "OCA";
        public const string CREDIT_LIFE_MONTHLY = "OCM";
        public const string CALTAZO_FLEET_ANNUAL = "OFA";
        public const string CALTAZO_FLEET_MONTHLY = "OFM";
        public const string UNDERWRITTEN_LIFE_ANNUAL = "OLA";
        public const string UNDERWRITTEN_LIFE_MONTHLY = "OLM";
        public const string CREDIT_PROTECTION_ANNUAL = "OPA";
        public const string CREDIT_PROTECTION_MONTHLY = "OPM";
        public const string PERSONAL_ANNUAL = "OUA";
        public const string PERSONAL_MONTHLY = "OUM";
        /// <summary>
        /// Common two-letter start of "OUA" and "OUM", so both personal codes match a StartsWith
        /// check on it.
        /// </summary>
        public const string PERSONAL_PREFIX = "OU";
        public const string CHECKERS_PET_MONTHLY = "SPA";
        public const string FaceToFace = "LI";
    }

    public static class RiskSubTypes
    {
        public const string DOG = "DOG";
        public const string CAT = "CAT";
    }

    public static class WindscreenDecisions
    {
        /// <summary>
        /// Decision strings sent back for a windscreen claim: accepting maps to "CONTINUE" and
        /// rejecting maps to "ABORT".
        /// </summary>
        public const string WINDSCREENCLAIM_ACCEPT = "CONTINUE";
        public const string WINDSCREENCLAIM_REJECT = "ABORT";
    }
}
