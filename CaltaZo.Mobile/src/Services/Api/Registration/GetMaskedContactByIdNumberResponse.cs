namespace CaltaZo.Mobile.Services.Api.Registration
{
    /// <summary>
    /// Represents a response from the get masked contact endpoint.
    /// </summary>
    /// <see cref="RegistrationApi.GetMaskedContactByIdNumber(GetMaskedContactByIdNumberRequest)" />
    public class GetMaskedContactByIdNumberResponse
    {
        public string Email { get; set; }

        public string MobileNumber { get; set; }

        /// <summary>
        /// The key that identifies this contact in later OTP calls.
        /// </summary>
        public string CustomerDetailKey { get; set; }

        public bool Authorized { get; set; }

        /// <summary>
        /// Tells an account that already exists apart from a contact that still needs registering.
        /// </summary>
        public bool IsRegistered { get; set; }

        public bool IsStratosClient { get; set; }
    }
}
