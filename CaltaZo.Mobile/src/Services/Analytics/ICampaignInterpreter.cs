/*
 * Converts between raw campaign parameters and CampaignDetails, and back into event properties.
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
