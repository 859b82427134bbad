namespace CaltaZo.Mobile.Services.Api.Registration
{
    /// <summary>
    /// Represents the payload supplied to the policy number contacts endpoint.
    /// </summary>
    /// <see cref="CaltaZo.Mobile.Services.Api.Registration.RegistrationApi.FetchContactsForPolicyNumber(FetchContactsForPolicyNumberRequest)" />
    public class FetchContactsForPolicyNumberRequest
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="FetchContactsForPolicyNumberRequest"/> class.
        /// </summary>
        public FetchContactsForPolicyNumberRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FetchContactsForPolicyNumberRequest"/> class.
        /// </summary>
        /// <param name="policyNumber">The policy number.</param>
        public FetchContactsForPolicyNumberRequest(string policyNumber)
        {
            PolicyNumber = policyNumber;
        }

        /// <summary>
        /// Sent as given; no trimming or validation happens here.
        /// </summary>
        public string PolicyNumber { get; set; }
    }
}
