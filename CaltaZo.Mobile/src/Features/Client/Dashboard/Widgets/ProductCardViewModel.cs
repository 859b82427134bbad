using System.Collections.Generic;
using System.Linq;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Services.Api.Policy;
using CaltaZo.Mobile.Services.ProductRules;
using Prism.Mvvm;
using MissedPayment = CaltaZo.Mobile.Services.Api.MissedPayments.MissedPayment;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Widgets
{
    /// <summary>
    /// Dashboard card for one product of one policy, as ProductCard binds it. What the card shows
    /// (status, contacts, bonus, risk cards) follows the product's rule.
    /// </summary>
    public class ProductCardViewModel : BindableBase, ICardViewModel
    {
        private readonly Product _product;
        private readonly ProductRuleResult _rule;
        private readonly CardInfo _cardInformation;

        public ProductCardViewModel(string policyNumber, Product product, ProductRuleResult rule,
            List<RiskViewModel> risks, MissedPayment missedPayment)
        {
            _product = product;
            _rule = rule;
            _cardInformation = new CardInfo { InsuranceType = product.InsuranceType };
            PolicyNumber = policyNumber;
            Risks = risks;
            MissedPayment = missedPayment;
            FaceToFaceRisk = risks.FirstOrDefault(risk => risk.RiskType == RiskTypeEnum.FaceToFace);
        }

        public string PolicyNumber { get; }
        public string Description => _product.Description;
        public string ProductStatus => _product.ProductStatus;
        public CardStatus Status => CardStatus.Active;
        public InsuranceType InsuranceType => _cardInformation.InsuranceType;

        /// <summary>
        /// The suffix follows the amount, as on the risk cards: " pm" for monthly, " pa" for
        /// annual.
        /// </summary>
        public string PremiumText => $"{_product.Premium.ToFormattedCurrency(PolicyNumber, 2)}{GetPaymentFrequencySuffix()}";

        public MissedPayment MissedPayment { get; }

        public bool HasNextCollectionDay => _product.NextCollectionDay > 0;
        public string NextCollectionDay => $"{_product.NextCollectionDay} {_product.NextCollectionMonth}".Trim();

        public bool HasOutBonus => _rule.DisplayBonus && _product.OutBonusAmount.HasValue;
        public string OutBonusText => _product.OutBonusAmount.GetValueOrDefault().ToFormattedCurrency(PolicyNumber, 2);
        public string OutBonusDateText => _product.OutBonusDate.HasValue
            ? $"OUTbonus at {_product.OutBonusDate.Value:dd MMM yyyy}"
            : "OUTbonus";

        public bool ShowProductStatus => _rule.ShowProductStatus;
        public bool ShowContactPerson => _rule.ShowContactPerson;
        public string ContactPerson => _product.ContactPerson;
        public string PolicyHolder => _product.PolicyHolder;
        public bool ShowPolicyHolder => _rule.ShowPolicyHolder;
        public bool ShowContactDetailsOrPolicyHolder => ShowContactPerson || ShowPolicyHolder;

        public List<RiskViewModel> Risks { get; }
        public RiskViewModel FaceToFaceRisk { get; }
        public bool ShowRisks => _rule.IsRiskCardsVisible && Risks.Any();

        private string GetPaymentFrequencySuffix()
        {
            switch (_product.PaymentFrequency)
            {
                case PaymentFrequency.Monthly:
                    return " pm";
                case PaymentFrequency.Anually:
                    return " pa";
            }

            return string.Empty;
        }
    }
}
