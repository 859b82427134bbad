using System.Collections.ObjectModel;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident
{
    /// <summary>
    /// The other people, and the owners of animals, involved in the accident, as listed on the
    /// other parties page.
    /// </summary>
    public class PartyDetail
    {
        public ObservableCollection<OtherPeopleInvolvedInAccidentDetail> OtherPeopleInvolvedInAccidentDetails { get; set; }
        public ObservableCollection<PartyAnimalDetail> OtherPeopleAnimalInvolvedInAccidentDetails { get; set; }
    }
}
