/*
 * Banking-details operations. They cover lookups for account types, banks, id types and
 * relationships, reading stored bank info, validating and updating details, and building premium
 * view models from a selected bank item.
 */
using CaltaZo.Mobile.Controls.Banking;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.BankingDetails
{
    public interface IBankingDetailsService
    {
        Task<GetAccountTypesResult> GetAccountTypeLookups(string policyCode, string productCode);
        Task<GetBankInfoResult> GetBankingInfo();
        Task<GetBanksLookupResult> GetBanksLookup(string policyCode);
        Task<BankingLookupResult> GetIdTypesLookup();
        Task<BankingLookupResult> GetRelationshipsLookup();
        /// <summary>
        /// Adds idType, idNumber, verificationCode and pinId to the fields that
        /// ValidateBankingDetails takes. productList is required here, but it defaults to null
        /// there.
        /// </summary>
        Task<GenericStatusResult> UpdateBankingDetails(string bankCode, int institute, int accountType, string accountNumber, string accountHolder,
            string branchCode, string idType, string idNumber, List<object> productList, string verificationCode, string pinId);
        Task<GenericStatusResult> ValidateBankingDetails(string bankCode, int institute, int accountType, string accountNumber,
            string accountHolder, string branchCode, List<object> productList = null);
        Task<List<PremiumRichCollectionControlViewModel>> PopulatePremiumItemsFromSelectedBankInfo(GetBankInfoItem getBankInfoItem);
    }
}
