using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Api.VehicleIncident.Lookup.Model;
using CaltaZo.Mobile.Validation;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    /// <summary>
    /// The driver form of a vehicle accident claim, as the driver details control binds it. A
    /// driver without an RSA ID also gives gender and licence type; choosing the "Other"
    /// relationship asks which one.
    /// </summary>
    public class BindableVehicleIncidentDriver : ValidationBase
    {
        private string _firstName;
        private string _lastName;
        private string _idNumber;
        private VehicleAccidentClaimFlowCode _idType;
        private DateTime _dateOfBirth = DateTime.Today;
        private string _gender;
        private string _contactNumber;
        private string _email;
        private VehicleAccidentClaimFlowCode _licenseType;
        private VehicleAccidentClaimFlowCode _relationToPolicyHolder;
        private VehicleAccidentClaimFlowCode _otherRelationship;
        private List<VehicleAccidentClaimFlowCode> _idTypes = new List<VehicleAccidentClaimFlowCode>();
        private List<VehicleAccidentClaimFlowCode> _licenceTypes = new List<VehicleAccidentClaimFlowCode>();
        private List<VehicleAccidentClaimFlowCode> _relationships = new List<VehicleAccidentClaimFlowCode>();
        private List<VehicleAccidentClaimFlowCode> _otherRelationships = new List<VehicleAccidentClaimFlowCode>();

        [Required(ErrorMessage = "A first name is required.")]
        public string FirstName
        {
            get => _firstName;
            set => SetProperty(ref _firstName, value);
        }

        [Required(ErrorMessage = "A last name is required.")]
        public string LastName
        {
            get => _lastName;
            set => SetProperty(ref _lastName, value);
        }

        [Required(ErrorMessage = "Please select an ID type.")]
        public VehicleAccidentClaimFlowCode IdType
        {
            get => _idType;
            set
            {
                SetProperty(ref _idType, value);
                RaisePropertyChanged(nameof(IdNrRequired));
                RaisePropertyChanged(nameof(NoRsaId));
            }
        }

        /// <summary>
        /// An unknown ID type has no number to give.
        /// </summary>
        public bool IdNrRequired => IdType != null && IdType.SummitCode != "UNKNOWN";

        /// <summary>
        /// Any known ID type other than the South African ID document.
        /// </summary>
        public bool NoRsaId => IdNrRequired
            && (IdType.Name ?? string.Empty).IndexOf("RSA", StringComparison.OrdinalIgnoreCase) < 0
            && (IdType.Name ?? string.Empty).IndexOf("South Africa", StringComparison.OrdinalIgnoreCase) < 0;

        [RequiredIf(nameof(IdNrRequired), true, ErrorMessage = "An identification number is required.")]
        public string IdNumber
        {
            get => _idNumber;
            set => SetProperty(ref _idNumber, value);
        }

        [RequiredIf(nameof(NoRsaId), true, ErrorMessage = "Please select a gender.")]
        public string Gender
        {
            get => _gender;
            set => SetProperty(ref _gender, value);
        }

        public DateTime DateOfBirth
        {
            get => _dateOfBirth;
            set => SetProperty(ref _dateOfBirth, value);
        }

        [RequiredIf(nameof(NoRsaId), true, ErrorMessage = "Please select a licence type.")]
        public VehicleAccidentClaimFlowCode LicenseType
        {
            get => _licenseType;
            set => SetProperty(ref _licenseType, value);
        }

        [Required(ErrorMessage = "A contact number is required.")]
        [MobileNumber]
        public string ContactNumber
        {
            get => _contactNumber;
            set => SetProperty(ref _contactNumber, value);
        }

        [Framework.DataAnnotations.EmailAddress]
        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        [Required(ErrorMessage = "Please select a relationship.")]
        public VehicleAccidentClaimFlowCode RelationToPolicyHolder
        {
            get => _relationToPolicyHolder;
            set
            {
                SetProperty(ref _relationToPolicyHolder, value);
                RaisePropertyChanged(nameof(IsOtherRelationship));
            }
        }

        public bool IsOtherRelationship => RelationToPolicyHolder?.Name == "Other";

        [RequiredIf(nameof(IsOtherRelationship), true, ErrorMessage = "Please specify the relationship.")]
        public VehicleAccidentClaimFlowCode OtherRelationship
        {
            get => _otherRelationship;
            set => SetProperty(ref _otherRelationship, value);
        }

        public List<VehicleAccidentClaimFlowCode> IdTypes
        {
            get => _idTypes;
            set => SetProperty(ref _idTypes, value);
        }

        public List<VehicleAccidentClaimFlowCode> LicenceTypes
        {
            get => _licenceTypes;
            set => SetProperty(ref _licenceTypes, value);
        }

        public List<VehicleAccidentClaimFlowCode> Relationships
        {
            get => _relationships;
            set => SetProperty(ref _relationships, value);
        }

        public List<VehicleAccidentClaimFlowCode> OtherRelationships
        {
            get => _otherRelationships;
            set => SetProperty(ref _otherRelationships, value);
        }
    }
}
