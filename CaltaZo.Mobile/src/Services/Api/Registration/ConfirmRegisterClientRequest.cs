using Newtonsoft.Json;
using System;

namespace CaltaZo.Mobile.Services.Api.Registration
{
    /// <summary>
    /// Carries the confirm fields on top of RegisterClientRequest; Guid.Empty marks an id not yet
    /// set.
    /// </summary>
    public class ConfirmRegisterClientRequest : RegisterClientRequest
    {
        /// <summary>
        /// Gets or sets the pin id.
        /// </summary>
        /// <value>
        /// The pin id.
        /// </value>
        public Guid PinId { get; set; } = Guid.Empty;

        /// <summary>
        /// Gets or sets the account id.
        /// </summary>
        /// <value>
        /// The account id.
        /// </value>
        public Guid AccountId { get; set; } = Guid.Empty;

        /// <summary>
        /// Gets or sets the verification code.
        /// </summary>
        /// <value>
        /// The verification code.
        /// </value>
        public string VerificationCode { get; set; }
    }
}
