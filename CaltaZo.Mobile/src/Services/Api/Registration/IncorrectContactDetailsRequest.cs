/*
 * Plain payload holding a person's title, first and last name, mobile code and number, email,
 * free-text notes and policy number, all as strings.
 */
namespace CaltaZo.Mobile.Services.Api.Registration
{
    public class IncorrectContactDetailsRequest
    {
        public string Title { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string MobileCode { get; set; }

        public string MobileNumber { get; set; }

        public string EmailAddress { get; set; }

        public string Notes { get; set; }

        public string PolicyNumber { get; set; }
    }
}
