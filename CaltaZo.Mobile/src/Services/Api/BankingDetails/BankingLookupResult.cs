using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.BankingDetails
{
    /// <summary>
    /// A generic key/value lookup (ID types, relationships).
    /// </summary>
    public class BankingLookupResult : GenericStatusResult
    {
        public List<BankingLookupItem> Lookups { get; set; }
    }

    public class BankingLookupItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string Extra { get; set; }
    }
}
