using CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    /// <summary>
    /// The user's details as the response provider keeps them.
    /// </summary>
    public class CustomerUpdateRequestObject
    {
        public CustomerObject Customer { get; set; }
    }
}
