namespace CaltaZo.Mobile.Services.Api.Registration
{
    /// <summary>
    /// Represents the result data structure as a response of the RegistrationApi.
    /// <see cref="CaltaZo.Mobile.Services.Api.Registration.RegistrationApi.Register(RegisterRequest)" />
    /// </summary>
    /// <see cref="CaltaZo.Mobile.Services.Api.Registration.RegistrationApi.Register(RegisterRequest)" />
    public class RegistrationResult
    {
        /// <summary>
        /// When true, the user must verify Email or CellNumber before the account is usable;
        /// ContactKey identifies the contact that was matched.
        /// </summary>
        public bool VerificationRequired { get; set; }

        public string Email { get; set; }

        public string CellNumber { get; set; }

        public string ContactKey { get; set; }
    }
}
