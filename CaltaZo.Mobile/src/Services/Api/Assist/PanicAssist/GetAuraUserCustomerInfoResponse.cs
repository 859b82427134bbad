namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist
{
    /// <summary>
    /// The response provider's customer id for the user.
    /// </summary>
    public class GetAuraUserCustomerInfoResponse
    {
        public long CustomerId { get; set; }
        public bool HasMedicalAidDetails { get; set; }
    }
}
