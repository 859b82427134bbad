/*
 * Converts campaign details from a string-valued dictionary and into an object-valued one.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Analytics
{
    public interface ICampaignInterpreter
    {
        CampaignDetails FromDictionary(IDictionary<string, string> parameters);
        IDictionary<string, object> ToDictionary(CampaignDetails campaignDetails);
    }
}
