/*
 * Sorts insurance product codes and risk codes into groups and maps each code to the ItemBlockType
 * that decides how an item is shown. Each group is a fixed list of codes, and a Is… predicate
 * tests membership in it. The GetItemBlockType methods run these predicates in a set order and
 * return the first match, so the order settles codes that fit more than one group. Public product
 * predicates uppercase and trim their input, while most risk predicates uppercase it, skip null or
 * blank input, and do not trim.
 */
using CaltaZo.Mobile.Features.Controls;
using static System.String;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CaltaZo.Mobile.Features.Client.Claims
{
    public static class ClaimableTypeLookups
    {
        public static readonly string CheckersPetOverallAnnualLimitToolTipKey = "AnnualLimitCheckers"; 
        /// <summary>
        /// The code must not be null, because it is uppercased before the lookup;
        /// GetItemBlockTypeForProduct screens out null and blank codes before calling this.
        /// </summary>
        public static bool IsLifeProduct(string product) => s_lifeProductCodes.Contains(product.ToUpperInvariant().Trim());
        public static bool IsBusinessProduct(string productCode) => s_businessProductCodes.Contains(productCode.ToUpperInvariant().Trim());
        /// <summary>
        /// Unlike the other risk checks, this one trims, so " bui " matches, while " veh " fails
        /// IsVehicleRisk; it also throws on null instead of returning false.
        /// </summary>
        public static bool IsBuildingRisk(string riskCode) => s_buildingRiskCodes.Contains(riskCode.ToUpperInvariant().Trim());
        private static bool IsContentsRisk(string riskCode) => !IsNullOrWhiteSpace(riskCode) && s_contentsRiskCodes.Contains(riskCode.ToUpperInvariant());
        private static bool IsOutAndAboutRisk(string riskCode) => !IsNullOrWhiteSpace(riskCode) && s_outAndAboutRiskCodes.Contains(riskCode.ToUpperInvariant());
        private static bool IsPersonalAccidentRisk(string riskCode) => !IsNullOrWhiteSpace(riskCode) && s_personalAccidentRiskCodes.Contains(riskCode.ToUpperInvariant());
        private static bool IsCaravanRisk(string riskCode) => !IsNullOrWhiteSpace(riskCode) && s_caravanRiskCodes.Contains(riskCode.ToUpperInvariant());
        private static bool IsMotorcycleRisk(string riskCode) => !IsNullOrWhiteSpace(riskCode) && s_motorcycleRiskCodes.Contains(riskCode.ToUpperInvariant());
        public static bool IsWatercraftRisk(string riskCode) => !IsNullOrWhiteSpace(riskCode) && s_watercraftRiskCodes.Contains(riskCode.ToUpperInvariant());
        private static bool IsTrailerRisk(string riskCode) => !IsNullOrWhiteSpace(riskCode) && s_trailerRiskCodes.Contains(riskCode.ToUpperInvariant());
        public static bool IsVehicleRisk(string riskCode) => !IsNullOrWhiteSpace(riskCode) && s_vehicleRiskCodes.Contains(riskCode.ToUpperInvariant());
        public static bool IsPetRisk(string riskCode) => !IsNullOrWhiteSpace(riskCode) && s_petRiskCodes.Contains(riskCode.ToUpperInvariant());
        public static bool IsPetCheckersRisk(string riskCode) => !IsNullOrWhiteSpace(riskCode) && s_petCheckersRiskCodes.Contains(riskCode.ToUpperInvariant());
        /// <summary>
        /// Only the first two characters are compared, after uppercasing: "ouABC" gives "OU" and
        /// returns true. Codes shorter than two characters return false; a null code throws.
        /// </summary>
        public static bool IsPersonalProduct(string product) => product.Length > 1 && s_personalProductCodePrefixes.Contains(product.Substring(0, 2).ToUpperInvariant());
        public static bool IsCheckersPetProduct(string product) => product.Length > 1 && s_CheckersPetProductCodePrefixes.Contains(product.Substring(0, 2).ToUpperInvariant());
        /// <summary>
        /// An exact match on the whole code: "SLM" and "flm" are true, "SLMX" is false.
        /// </summary>
        public static bool IsFuneralProduct(string code) => s_funeralProductCodes.Contains(code.ToUpperInvariant());

        /// <summary>
        /// An exact match on the full code, not a prefix test, so only "LI" (any case) matches.
        /// </summary>
        public static bool IsFaceToFaceProduct(string code) => s_faceToFaceProductCodes.Contains(code.ToUpperInvariant());

        /// <summary>
        /// Like most lists here, this is a property that builds a new array on each access.
        /// </summary>
        private static IEnumerable<string> s_personalProductCodePrefixes => new[]
        {
            "OU",
            "NP",
            "PT"
        };

        /// <summary>
        /// Gives the seven building codes plus the two vehicle codes, nine in total, because none
        /// of them overlap.
        /// </summary>
        public static IEnumerable<string> VehicleAndBuildingRiskCodes => s_buildingRiskCodes.Union(s_vehicleRiskCodes);

        /// <summary>
        /// Order matters: "SLM" is both a life and a funeral code, and it maps to Life because the
        /// life check runs first. "SPX" misses the life list and maps to CheckersPet through its
        /// "SP" prefix. "COM" passes the first three checks and maps to Business.
        /// </summary>
        public static ItemBlockType GetItemBlockTypeForProduct(string productCode)
        {
            if (string.IsNullOrWhiteSpace(productCode))
                return ItemBlockType.Other;
            if (IsLifeProduct(productCode))
                return ItemBlockType.Life;
            if (IsCheckersPetProduct(productCode))
                return ItemBlockType.CheckersPet;
            if (IsFaceToFaceProduct(productCode))
                return ItemBlockType.LifeF2F;
            if (IsBusinessProduct(productCode))
                return ItemBlockType.Business;

            return ItemBlockType.Other;
        }

        /// <summary>
        /// First match wins. A blank code gives Other. "SPT" is not in the pet list, but the
        /// product prefix check sees "SP" and returns CheckersPet before the personal accident
        /// check runs. An unknown code such as "XYZ" falls through to Other.
        /// </summary>
        public static ItemBlockType GetItemBlockTypeForRisk(string riskCode)
        {
            if (string.IsNullOrWhiteSpace(riskCode))
                return ItemBlockType.Other;
            if (IsCaravanRisk(riskCode))
                return ItemBlockType.Caravan;
            if (IsTrailerRisk(riskCode))
                return ItemBlockType.Trailer;
            if (IsVehicleRisk(riskCode))
                return ItemBlockType.Vehicle;
            if (IsOutAndAboutRisk(riskCode))
                return ItemBlockType.OOTH;
            if (IsBuildingRisk(riskCode))
                return ItemBlockType.Building;
            if (IsContentsRisk(riskCode))
                return ItemBlockType.Contents;
            if (IsWatercraftRisk(riskCode))
                return ItemBlockType.Watercraft;
            if (IsMotorcycleRisk(riskCode))
                return ItemBlockType.Motorcycle;
            if (IsPetRisk(riskCode))
                return ItemBlockType.Pet;
            if (IsCheckersPetProduct(riskCode))
                return ItemBlockType.CheckersPet;
            if (IsPersonalAccidentRisk(riskCode))
                return ItemBlockType.PersonalAccident;
            return ItemBlockType.Other;
        }

        /// <summary>
        /// True for caravans, trailers, vehicles, watercraft and motorcycles; a null or blank code
        /// returns false.
        /// </summary>
        public static bool IsVehicleTypeRisk(string riskCode)
        {
            return IsCaravanRisk(riskCode) || IsTrailerRisk(riskCode) || IsVehicleRisk(riskCode) ||
                   IsWatercraftRisk(riskCode) || IsMotorcycleRisk(riskCode);
        }

        /// <summary>
        /// Takes the vehicle-type groups plus building and contents. Because IsBuildingRisk runs
        /// here, a null code throws if every earlier check returns false.
        /// </summary>
        public static bool CanChangeStartDate(string riskCode)
        {
            return IsCaravanRisk(riskCode) || IsTrailerRisk(riskCode) || IsVehicleRisk(riskCode) ||
                   IsWatercraftRisk(riskCode) || IsMotorcycleRisk(riskCode) || IsBuildingRisk(riskCode) ||
                   IsContentsRisk(riskCode);
        }

        #region Lookup Lists

        /// <summary>
        /// Each code list below is matched after uppercasing, so the entries must stay uppercase.
        /// </summary>
        private static IEnumerable<string> s_buildingRiskCodes => new[]
        {
            "BUI",
            "BOE",
            "HML",
            "NHB",
            "NAT",
            "NPB",
            "NHM"
        };

        private static IEnumerable<string> s_contentsRiskCodes => new[]
        {
            "CON",
            "NOC"
        };

        private static IEnumerable<string> s_outAndAboutRiskCodes => new[]
        {
            "OTH",
            "NPA"
        };

        private static IEnumerable<string> s_personalAccidentRiskCodes => new[]
        {
            "PEA",
            "NPP"
        };

        private static IEnumerable<string> s_trailerRiskCodes => new[]
        {
            "TRL",
            "NPT"
        };

        private static IEnumerable<string> s_caravanRiskCodes => new[]
        {
            "CVN",
            "NPR"
        };

        private static IEnumerable<string> s_motorcycleRiskCodes => new[] 
        {
            "MCL",
            "NPM"
        };

        private static IEnumerable<string> s_watercraftRiskCodes => new[]
        {
            "WCF",
            "NPW"
        };

        private static IEnumerable<string> s_vehicleRiskCodes => new[]
        {
            "VEH",
            "NPV"
        };

        private static IEnumerable<string> s_petRiskCodes => new[]
        {
            "PET"
        };

        private static IEnumerable<string> s_petCheckersRiskCodes => new[]
        {
            "SPT"
        };

        private static IEnumerable<string> s_lifeProductCodes => new[]
        {
            "OCM",
            "OCA",
            "OPM",
            "OPA",
            "OLM",
            "OLA",
            "OWM",
            "OWA",
            "LPM",
            "LPA",
            "FLM",
            "SLA",
            "SLM"
        };

        private static IEnumerable<string> s_businessProductCodes => new[]
        {
            "COM",
            "COA",
            "OBM",
            "OBA",
            "CFA",
            "CFM",
            "NBA",
            "NBM",
            "NCA",
            "NCM"
        };

        /// <summary>
        /// Unlike the other lists, this is a field that is set once, not a property that builds a
        /// new array on each read.
        /// </summary>
        private static IEnumerable<string> s_CheckersPetProductCodePrefixes = new List<string> { "SP" };

        /// <summary>
        /// Both codes are also in the life list, so GetItemBlockTypeForProduct never sorts them
        /// separately.
        /// </summary>
        private static IEnumerable<string> s_funeralProductCodes => new[]
        {
            "SLM",
            "FLM"
        };

        private static IEnumerable<string> s_faceToFaceProductCodes => new[]
        {
            "LI"
        };

        #endregion
    }
}
