namespace CaltaZo.Mobile.Services.Api.Registration
{
    /// <summary>
    /// Represents the payload supplied to the get masked contacts endpoint.
    /// </summary>
    /// <see cref="RegistrationApi.GetMaskedContactsByPolicyNumber(GetMaskedContactsByPolicyNumberRequest)" />
    public class GetMaskedContactsByPolicyNumberRequest
    {
        /// <summary>
        /// Gets or sets the policy number.
        /// </summary>
        /// <value>
        /// The policy number.
        /// </value>
        public string PolicyNumber { get; set; }
    }
}
