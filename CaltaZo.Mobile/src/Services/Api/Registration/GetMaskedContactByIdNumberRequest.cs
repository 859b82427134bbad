namespace CaltaZo.Mobile.Services.Api.Registration
{
    /// <summary>
    /// Represents the payload supplied to the get masked contact endpoint.
    /// </summary>
    /// <see cref="RegistrationApi.GetMaskedContactByIdNumber(GetMaskedContactByIdNumberRequest)" />
    public sealed class GetMaskedContactByIdNumberRequest
    {
        /// <summary>
        /// Gets or sets the ID number.
        /// </summary>
        /// <value>
        /// The ID number.
        /// </value>
        public string IdNumber { get; set; }
    }
}
