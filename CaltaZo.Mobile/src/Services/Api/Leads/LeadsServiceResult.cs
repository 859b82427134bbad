/*
 * Result of a lead submission, holding only a message number.
 */
namespace CaltaZo.Mobile.Services.Api.Leads
{
    public class LeadsServiceResult
    {
        public string MessageNumber { get; set; }
    }
}
