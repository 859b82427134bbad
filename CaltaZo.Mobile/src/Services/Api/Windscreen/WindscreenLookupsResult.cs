using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Windscreen
{
    /// <summary>
    /// The windscreen claim lookups: the kinds of damage and their causes.
    /// </summary>
    public class WindscreenLookupsResult
    {
        public List<WindscreenDamageLookupItem> ClaimWindscreenDamage { get; set; }
        public List<WindscreenCauseLookupItem> ClaimWindscreenCause { get; set; }
    }

    public class WindscreenDamageLookupItem
    {
        public string DamageCode { get; set; }
        public string Title { get; set; }
    }

    public class WindscreenCauseLookupItem
    {
        public string CauseCode { get; set; }
        public string Title { get; set; }
    }
}
