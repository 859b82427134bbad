using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models
{
    /// <summary>
    /// The causes a claim on the given risks can have.
    /// </summary>
    public class GetCauseCodesResponse
    {
        public List<CauseCode> CauseCodes { get; set; }
    }

    public class CauseCode
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
