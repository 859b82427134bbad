using System;
using CaltaZo.Mobile.Services.Api.Lookup.Model;
using Prism.Mvvm;

namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models.VehicleIncident
{
    /// <summary>
    /// Another person involved in the accident as captured on the add-person page; Id tells an
    /// edit from a new entry. Whether their details are given is Yes, No or ProvideLater.
    /// </summary>
    public class OtherPeopleInvolvedInAccidentDetail : BindableBase
    {
        private string _indexCounter;

        public Guid Id { get; set; } = Guid.NewGuid();
        public bool DoYouHaveOtherPersonDetailsYes { get; set; }
        public bool DoYouHaveOtherPersonDetailsNo { get; set; }
        public bool DoYouHaveOtherPersonDetailsProvideLater { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Gender { get; set; }
        public string ContactNumber { get; set; }
        public string IdentificationNumber { get; set; }
        public string IdentificationType { get; set; }
        public DateTime DateOfBirth { get; set; }
        public string VehicleRegistration { get; set; }
        public Company InsuranceName { get; set; }
        public string InsuranceNumber { get; set; }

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
