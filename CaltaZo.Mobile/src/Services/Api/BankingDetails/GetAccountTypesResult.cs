using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.BankingDetails
{
    public class GetAccountTypesResult : GenericStatusResult
    {
        public List<AccountTypeLookupItem> AccountTypes { get; set; }
    }

    public class AccountTypeLookupItem
    {
        public int Key { get; set; }
        public string AccountType { get; set; }
    }
}
