using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.BankingDetails
{
    /// <summary>
    /// The client's bank accounts, each with the products debited from it.
    /// </summary>
    public class GetBankInfoResult : GenericStatusResult
    {
        public List<GetBankInfoItem> BankInfos { get; set; }
    }
}
