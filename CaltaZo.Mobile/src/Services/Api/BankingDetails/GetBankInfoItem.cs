using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.BankingDetails
{
    /// <summary>
    /// One bank account. The account number comes back masked with "*"; Institute and AccountType
    /// are the lookup keys of the bank and the account type.
    /// </summary>
    public class GetBankInfoItem
    {
        public string CustBankKey { get; set; }
        public string BankCode { get; set; }
        public int Institute { get; set; }
        public string InstituteName { get; set; }
        public string BranchCode { get; set; }
        public int AccountType { get; set; }
        public string AccountTypeName { get; set; }
        public string AccountNumber { get; set; }
        public string AccountHolder { get; set; }
        public List<BankInfoProductItem> ProductInfo { get; set; }
    }
}
