/*
 * Carries the pet cover details for one risk: cover type, premium and dates, decimal overall
 * limits and balances, lists of standard and additional benefits with tooltips, and microchip
 * data. Benefit keeps its figures as text, so callers must parse them before doing any arithmetic.
 */
using System;
using System.Collections.Generic;
using CaltaZo.Mobile.Services.Api.Policy.Pet;

namespace CaltaZo.Mobile.Services.Api.Policy
{
    public sealed class PetInformationResult
    {
        public string BodyScore { get; set; }
        public decimal OverallAnnualLimit { get; set; }
        public decimal OverallAvailableBalance { get; set; }
        /// <summary>
        /// Non-nullable, unlike RerateDate, so it holds DateTime.MinValue when the response leaves
        /// it out.
        /// </summary>
        public DateTime RiskStartDate { get; set; }
        public string CoverType { get; set; }
        public string SterilisationStatus { get; set; }
        public decimal Premium { get; set; }
        public string RiskSubType { get; set; }
        /// <summary>
        /// Both benefit lists are plain references and stay null unless they are set.
        /// </summary>
        public List<Benefit> Benefits { get; set; }
        public List<Benefit> AdditionalBenefits { get; set; }
        public List<ToolTip> ToolTips { get; set; }
        public string RiskDescription { get; set; }
        public string RiskType { get; set; }
        public string RiskCode { get; set; }
        public decimal OverallAvailableTotal { get; set; }
        public string AdditionalDescription { get; set; }
        public string Microchip { get; set; }
        /// <summary>
        /// Only a flag stored beside Microchip; nothing in these types enforces it when Microchip
        /// is changed.
        /// </summary>
        public bool MicrochipEditable { get; set; }
        public DateTime? RerateDate { get; set; }
        /// <summary>
        /// A nullable enum from the Pet namespace, where null means no microchip state was given.
        /// </summary>
        public MicrochippedType? Microchipped { get; set; }
    }

    /// <summary>
    /// Every member is a string, including excess, premium, balances and claim counts.
    /// </summary>
    public sealed class Benefit
    {
        public string Excess { get; set; }
        public string AvailableAnnualBalance { get; set; }
        public string AvailableTotal { get; set; }
        public string Tooltip { get; set; }
        public string NumberOfClaimsBalance { get; set; }
        public string Title { get; set; }
        public string NumberOfClaimsTotal { get; set; }
        public string LimitType { get; set; }
        public string BenefitFooter { get; set; }
        public string Code { get; set; }
        public string Premium { get; set; }
        public string AvailableAnnualTotal { get; set; }
    }
}
