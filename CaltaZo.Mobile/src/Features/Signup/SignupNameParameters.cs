/*
 * Holds sign-up details as settable properties with no logic, so nothing here checks or links the
 * values.
 */
using CaltaZo.Mobile.Services.Api.Registration;
using System;

namespace CaltaZo.Mobile.Features.Signup
{
    public class SignupNameParameters
    {
        public string EmailAddress { get; set; }
        public string MaskedEmailAddress { get; set; }
        public string Password { get; set; }
        public bool IsClient { get; set; }
        public bool IsAccountCreation { get; set; }
        public string AccountID { get; set; }
        /// <summary>
        /// Typed as a Guid, whereas the confirmation view model passes PinId to the OTP page as a
        /// string.
        /// </summary>
        public Guid PinID { get; set; }
        public string CellNumber { get; set; }
        public string IDNumber { get; set; }
        public string PolicyNumber { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string ContactKey { get; set; }
        public bool AlreadyLinked { get; set; }
        public CommunicationChannelType CommunicationCommunicationChannel { get; set; }
        /// <summary>
        /// SignupQuestion and SelectedSignupQuestion are separate properties, and nothing here
        /// keeps them in step.
        /// </summary>
        public SignupQuestions SignupQuestion { get; set; }
        public SignupQuestions SelectedSignupQuestion { get; set; }
        public bool VerificationRequired { get; set; }
    }
}
