using System.Collections.Generic;
using CaltaZo.Mobile.Services.Api.Policy;

namespace CaltaZo.Mobile.Services.Api.BankingDetails.DebitOrder
{
    /// <summary>
    /// Moves the listed products to a new collection day; AllowedDocuments are the products the
    /// schedule document may be sent for.
    /// </summary>
    public class UpdateBankingDetailRequest
    {
        public string Email { get; set; }
        public string Name { get; set; }
        public string BankCode { get; set; }
        public int CollectionDay { get; set; }
        public List<BankInfoProductItem> ProductList { get; set; }
        public IList<DocumentProductType> AllowedDocuments { get; set; }
    }
}
