/*
 * Summarises a risk that holds a list of items. The three totals are nullable and may be absent,
 * while each item's excess, value and premium are plain decimals that read 0 when not set.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class OTHInfo
    {
        public decimal? TotalSumInsured { get; set; }
        public decimal? TotalRiskPremium { get; set; }
        public decimal? BasicExcess { get; set; }
        public IList<OthItem> Items { get; set; }
    }

    public class OthItem
    {
        public decimal ItemExcess { get; set; }
        public decimal OUTsuredValue { get; set; }
        public string ItemName { get; set; }
        public string ItemDescription { get; set; }
        public string ItemModel { get; set; }
        public decimal ItemPremium { get; set; }
    }
}
