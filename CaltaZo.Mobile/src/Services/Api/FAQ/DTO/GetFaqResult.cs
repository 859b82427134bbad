/*
 * Response wrapper that holds the list of FAQ entries under Faq.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.FAQ.DTO
{
    public class GetFaqResult
    {
        public List<FaqInfoResult> Faq { get; set; }
    }
}
