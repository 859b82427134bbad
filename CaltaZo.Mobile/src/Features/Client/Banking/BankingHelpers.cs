/*
 * Groups a product list into a monthly and an annual premium collection, with each entry's day
 * text built from its next collection date. Each group's total is the sum of its premiums, and
 * only non-empty groups are returned, monthly before annual. A null list gives an empty result.
 */
using CaltaZo.Mobile.Controls.Banking;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Api.BankingDetails;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace CaltaZo.Mobile.Features.Client.Banking
{
    using CaltaZo.Mobile.Controls.Banking;
    using CaltaZo.Mobile.Helpers;
    using CaltaZo.Mobile.Services.Api.BankingDetails;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    public class BankingHelpers
    {
        /// <summary>
        /// Products whose frequency is neither MONTHLY nor ANNUAL after trimming and upper-casing
        /// are skipped. Two monthly products of 80 and 20 give one group with TotalPremium 100.
        /// </summary>
        public static List<PremiumCollectionControlViewModel> GetPremiumCollections(List<BankInfoProductItem> productInfo)
        {
            var premiumInfo = productInfo;

            var result = new List<PremiumCollectionControlViewModel>();

            if (productInfo != null)
            {
                var monthlyPremiumsItems = new PremiumCollectionControlViewModel
                {
                    PremiumItems = new ObservableCollection<PremiumItemViewModel>()
                };

                var annualPremiumsItems = new PremiumCollectionControlViewModel
                {
                    PremiumItems = new ObservableCollection<PremiumItemViewModel>()
                };

                premiumInfo?.ForEach(item =>
                {
                    if (item.PaymentFrequency.ToUpper().Trim().Equals("MONTHLY"))
                    {
                        monthlyPremiumsItems.PremiumItems?.Add(new PremiumItemViewModel
                        {
                            Day = StringFormattingHelpers.GetNextCollectionDate(item.CollectionDay) + " of every month",
                            OTNumber = item.PolicyNumber,
                            Premium = item.ProductPremium
                        });
                        monthlyPremiumsItems.TotalPremium = monthlyPremiumsItems.TotalPremium + item.ProductPremium;
                    }
                    else if (item.PaymentFrequency.ToUpper().Trim().Equals("ANNUAL"))
                    {
                        annualPremiumsItems.PremiumItems?.Add(new PremiumItemViewModel
                        {
                            Day = StringFormattingHelpers.GetNextCollectionDate(item.CollectionDay) + " of " +
                                  item.CollectionMonth.Substring(0, 3),
                            OTNumber = item.PolicyNumber,
                            Premium = item.ProductPremium
                        });
                        annualPremiumsItems.TotalPremium = annualPremiumsItems.TotalPremium + item.ProductPremium;
                    }
                });

                if (monthlyPremiumsItems.PremiumItems.Any())
                {
                    monthlyPremiumsItems.SetOTNumber();
                    result.Add(monthlyPremiumsItems);
                }

                // The annual group gets IsAnnualPremium set and is added after the monthly one.
                if (annualPremiumsItems.PremiumItems.Any())
                {
                    annualPremiumsItems.SetOTNumber();
                    annualPremiumsItems.IsAnnualPremium = true;
                    result.Add(annualPremiumsItems);
                }
            }

            return result;
        }
    }
}
