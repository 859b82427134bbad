using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.BankingDetails
{
    public class GetBanksLookupResult : GenericStatusResult
    {
        public List<BankLookupItem> Banks { get; set; }
    }

    /// <summary>
    /// A bank; BranchCodes holds its universal branch code when it has one.
    /// </summary>
    public class BankLookupItem
    {
        public int Key { get; set; }
        public string BankName { get; set; }
        public List<string> BranchCodes { get; set; }
    }
}
