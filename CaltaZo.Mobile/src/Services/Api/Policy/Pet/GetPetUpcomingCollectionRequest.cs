/*
 * Carries only the risk key for a pet risk's upcoming collections.
 */
namespace CaltaZo.Mobile.Services.Api.Policy.Pet
{
    public class GetPetUpcomingCollectionRequest
    {
        public string RiskKey { get; set; }
    }
}
