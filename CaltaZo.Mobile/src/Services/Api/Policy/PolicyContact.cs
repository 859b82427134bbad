/*
 * Contact details linked to a policy, all as text: a title, name parts, a cellphone number and an
 * email address.
 */
namespace CaltaZo.Mobile.Services.Api.Policy
{
    public class PolicyContact
    {
        public string Title { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Cellphone { get; set; }
        public string EmailAddress { get; set; }
    }
}
