using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using CaltaZo.Mobile.Controls.Banking;
using CaltaZo.Mobile.Helpers;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Services.Api.BankingDetails
{
    /// <summary>
    /// Banking lookups, the client's bank accounts, and validation and update of an account
    /// through the authenticated HTTP base.
    /// </summary>
    public class BankingDetailsService : AuthenticatedHttpService, IBankingDetailsService
    {
        private readonly IPopupNavigation _popupNavigation;

        public BankingDetailsService(IAuthProvider authProvider, IPopupNavigation popupNavigation, HttpClient httpClient = null)
            : base(authProvider, httpClient)
        {
            _popupNavigation = popupNavigation;
        }

        public Task<GetAccountTypesResult> GetAccountTypeLookups(string policyCode, string productCode)
        {
            return GetAsync<GetAccountTypesResult>($"banking/lookups/account-types/{policyCode}/{productCode}");
        }

        public Task<GetBankInfoResult> GetBankingInfo()
        {
            return GetAsync<GetBankInfoResult>("banking/details");
        }

        public Task<GetBanksLookupResult> GetBanksLookup(string policyCode)
        {
            return GetAsync<GetBanksLookupResult>($"banking/lookups/banks/{policyCode}");
        }

        public Task<BankingLookupResult> GetIdTypesLookup()
        {
            return GetAsync<BankingLookupResult>("banking/lookups/id-types");
        }

        public Task<BankingLookupResult> GetRelationshipsLookup()
        {
            return GetAsync<BankingLookupResult>("banking/lookups/relationships");
        }

        /// <summary>
        /// Sends the new account for the listed products with the OTP the client received; the
        /// property names form the JSON body.
        /// </summary>
        public Task<GenericStatusResult> UpdateBankingDetails(string bankCode, int institute, int accountType, string accountNumber, string accountHolder,
            string branchCode, string idType, string idNumber, List<object> productList, string verificationCode, string pinId)
        {
            return PostAsync<GenericStatusResult>("banking/update", new
            {
                BankCode = bankCode,
                Institute = institute,
                AccountType = accountType,
                AccountNumber = accountNumber,
                AccountHolder = accountHolder,
                BranchCode = branchCode,
                IdType = idType,
                IdNumber = idNumber,
                ProductList = productList,
                VerificationCode = verificationCode,
                PinId = pinId
            });
        }

        public Task<GenericStatusResult> ValidateBankingDetails(string bankCode, int institute, int accountType, string accountNumber,
            string accountHolder, string branchCode, List<object> productList)
        {
            return PostAsync<GenericStatusResult>("banking/validate", new
            {
                BankCode = bankCode,
                Institute = institute,
                AccountType = accountType,
                AccountNumber = accountNumber,
                AccountHolder = accountHolder,
                BranchCode = branchCode,
                ProductList = productList
            });
        }

        /// <summary>
        /// Reloads the accounts and groups the products of the given account (matched by its
        /// CustBankKey, else its BankCode) into a monthly and an annual group, leaving out an empty
        /// group, as the banking page shows them.
        /// </summary>
        public async Task<List<PremiumRichCollectionControlViewModel>> PopulatePremiumItemsFromSelectedBankInfo(GetBankInfoItem getBankInfoItem)
        {
            var bankInfo = await GetBankingInfo();

            var account = bankInfo?.BankInfos?.FirstOrDefault(x => getBankInfoItem?.CustBankKey != null && x.CustBankKey == getBankInfoItem.CustBankKey)
                          ?? bankInfo?.BankInfos?.FirstOrDefault(x => x.BankCode == getBankInfoItem?.BankCode)
                          ?? getBankInfoItem;

            var monthlyPremiumsItems = new PremiumRichCollectionControlViewModel { PremiumItems = new List<ProductContainerItemViewModel>() };
            var annualPremiumsItems = new PremiumRichCollectionControlViewModel { PremiumItems = new List<ProductContainerItemViewModel>() };

            foreach (var premium in account?.ProductInfo ?? new List<BankInfoProductItem>())
            {
                var frequency = premium.PaymentFrequency?.ToUpper().Trim();

                if (frequency == "MONTHLY")
                {
                    monthlyPremiumsItems.PremiumItems.Add(new ProductContainerItemViewModel(_popupNavigation)
                    {
                        DebitDate = StringFormattingHelpers.GetNextCollectionDate(premium.CollectionDay) ?? "",
                        OTNumber = premium.PolicyNumber,
                        IsSelectable = false,
                        Premium = premium.ProductPremium,
                        ProductName = premium.ProductDescription,
                        PolicyProductKey = premium.PolicyProductKey
                    });
                    monthlyPremiumsItems.TotalPremium = monthlyPremiumsItems.TotalPremium + premium.ProductPremium;
                }
                else if (frequency == "ANNUAL")
                {
                    annualPremiumsItems.PremiumItems.Add(new ProductContainerItemViewModel(_popupNavigation)
                    {
                        DebitDate = StringFormattingHelpers.GetNextCollectionDate(premium.CollectionDay, premium.CollectionMonth),
                        OTNumber = premium.PolicyNumber,
                        IsSelectable = false,
                        Premium = premium.ProductPremium,
                        ProductName = premium.ProductDescription,
                        PolicyProductKey = premium.PolicyProductKey,
                        IsAnnualPremium = true
                    });
                    annualPremiumsItems.TotalPremium = annualPremiumsItems.TotalPremium + premium.ProductPremium;
                }
            }

            var result = new List<PremiumRichCollectionControlViewModel>();

            if (monthlyPremiumsItems.PremiumItems.Any())
            {
                monthlyPremiumsItems.SetOTNumber();
                result.Add(monthlyPremiumsItems);
            }

            if (annualPremiumsItems.PremiumItems.Any())
            {
                annualPremiumsItems.SetOTNumber();
                annualPremiumsItems.IsAnnualPremium = true;
                result.Add(annualPremiumsItems);
            }

            return result;
        }
    }
}
