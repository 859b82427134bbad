using System;
using Prism.Mvvm;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident
{
    /// <summary>
    /// The owner of an animal involved in the accident as captured on the add-animal-owner page;
    /// Id tells an edit from a new entry. Whether the owner's details are given is Yes, No or
    /// Later.
    /// </summary>
    public class PartyAnimalDetail : BindableBase
    {
        private string _indexCounter;

        public Guid Id { get; set; } = Guid.NewGuid();
        public bool DoYouHavePersonalDetailsOfOtherOwnerYes { get; set; }
        public bool DoYouHavePersonalDetailsOfOtherOwnerNo { get; set; }
        public bool DoYouHavePersonalDetailsOfOtherOwnerLater { get; set; }
        public string PersonAnimalFirstName { get; set; }
        public string PersonAnimalLastName { get; set; }
        public string PersonAnimalEmail { get; set; }
        public string PersonAnimalContactNumber { get; set; }
        public string PersonAnimalIdentificationNumber { get; set; }
        public string PersonAnimalIdentificationType { get; set; }
        public string Gender { get; set; }
        public DateTime DateOfBirth { get; set; }

        /// <summary>
        /// The label shown above the entry, e.g. "Other person (1 of 3)".
        /// </summary>
        public string IndexCounter
        {
            get => _indexCounter;
            set => SetProperty(ref _indexCounter, value);
        }
    }
}
