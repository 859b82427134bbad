/*
 * Body sent by UpdateContactIdNumber: an id number and the IsNonIdNumber flag.
 */
namespace CaltaZo.Mobile.Services.Api.Registration
{
    public class UpdateContactIdNumberRequest
    {
        public string IdNumber { get; set; }
        public bool IsNonIdNumber { get; set; }
    }
}
