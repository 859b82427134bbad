using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Assist.Rescue
{
    /// <summary>
    /// Rescue cases still in progress; each has the web page where the client follows it.
    /// </summary>
    public class UberForRescueCaseDetailsResult
    {
        public List<UberForRescueCaseDetails> UberForRescueCaseDetails { get; set; }
    }

    public class UberForRescueCaseDetails
    {
        public string CaseNumber { get; set; }
        public string ClientWebsiteUrl { get; set; }
    }
}
