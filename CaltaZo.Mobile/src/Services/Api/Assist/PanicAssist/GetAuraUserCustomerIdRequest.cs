using System;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    public class GetAuraUserCustomerIdRequest
    {
        public Guid AuthCode { get; set; }
    }
}
