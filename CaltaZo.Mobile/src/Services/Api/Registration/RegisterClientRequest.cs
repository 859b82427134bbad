namespace CaltaZo.Mobile.Services.Api.Registration
{
    /// <summary>
    /// Represents a payload for the register client endpoint.
    /// </summary>
    public class RegisterClientRequest
    {
        /// <summary>
        /// Base for ConfirmRegisterClientRequest, which adds the PIN fields.
        /// </summary>
        public string Password { get; set; }

        public string Email { get; set; }
    }
}
