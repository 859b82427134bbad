/*
 * Reads UTM query parameters into CampaignDetails and writes them back out under their utm_ keys,
 * using the Maps table and reflection to pair each key with the property of the mapped name.
 */
using System.Collections.Generic;
using System.Linq;

namespace CaltaZo.Mobile.Services.Analytics
{
    public class UtmCampaignInterpreter:ICampaignInterpreter
    {
        /// <summary>
        /// A parameter set missing any of these three keys is not treated as a campaign, and
        /// FromDictionary returns null.
        /// </summary>
        private static readonly string[] Required = {"utm_source", "utm_medium", "utm_campaign"};
        private static readonly Dictionary<string, string> Maps = new Dictionary<string, string>{
            { "utm_source", nameof(CampaignDetails.Source) }, 
            { "utm_medium", nameof(CampaignDetails.Medium) }, 
            { "utm_campaign", nameof(CampaignDetails.Campaign) }, 
            { "utm_term", nameof(CampaignDetails.Term) }, 
            { "utm_content", nameof(CampaignDetails.Content) }, 
            { "utm_aclid", nameof(CampaignDetails.AclId) }, 
            { "utm_cp1", nameof(CampaignDetails.Cp1) }, 
        };

        /// <summary>
        /// Consumed utm_ keys are removed from the caller's dictionary after the loop, since a
        /// dictionary cannot change while being enumerated; {utm_source:a, utm_medium:b,
        /// utm_campaign:c, ref:x} gives Source "a", Medium "b", Campaign "c" and leaves only ref.
        /// Lookups in Maps are case-sensitive.
        /// </summary>
        public CampaignDetails FromDictionary(IDictionary<string, string> parameters)
        {
            if (!Required.All(parameters.ContainsKey))
            {
                return null;
            }

            var campaignDetails = new CampaignDetails();
            var used = new List<string>();

            foreach (var parameter in parameters)
            {
                if (Maps.TryGetValue(parameter.Key, out var property))
                {
                    var info = campaignDetails.GetType().GetProperty(property);
                    if (info == null) continue;
                    
                    info.SetValue(campaignDetails, parameter.Value);
                    used.Add(parameter.Key);
                }
            }
            
            foreach(var use in used)
            {
                parameters.Remove(use);
            }
            
            return campaignDetails;
        }

        /// <summary>
        /// Null details give an empty dictionary, and null fields are left out, so only set
        /// campaign values reach events.
        /// </summary>
        public IDictionary<string, object> ToDictionary(CampaignDetails campaignDetails)
        {
            var dictionary = new Dictionary<string, object>();

            if (campaignDetails == null)
            {
                return dictionary;
            }

            foreach (var map in Maps)
            {
                var info = campaignDetails.GetType().GetProperty(map.Value);
                if (info == null) continue;

                var value = info.GetValue(campaignDetails);

                if (value != null)
                {
                    dictionary[map.Key] = value;
                }
               
            }

            return dictionary;
        }
    }
}
