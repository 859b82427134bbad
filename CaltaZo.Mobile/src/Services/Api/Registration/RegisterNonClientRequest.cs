/*
 * Payload of a non-client's email, password, contact number, names and ID number, filled by
 * NonClientRegistrationService from its arguments.
 */
namespace CaltaZo.Mobile.Services.Api.Registration
{
    public class RegisterNonClientRequest
    {
        public string Email { get; set; }

        public string Password { get; set; }

        public string ContactNumber { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string IdNumber { get; set; }
    }
}
