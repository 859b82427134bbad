using System.Collections.Generic;

namespace CaltaZo.Mobile.Services.Api.Assist
{
    /// <summary>
    /// The emergency assistance tiles the client may request; Key names the kind ("0001" roadside,
    /// "0002" home, "0003" accident towing).
    /// </summary>
    public class GetAssistTilesResponse
    {
        public List<AssistTile> Tile { get; set; }
    }

    public class AssistTile
    {
        public string Key { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string AssistanceType { get; set; }
        public string AssistanceSubType { get; set; }
    }
}
