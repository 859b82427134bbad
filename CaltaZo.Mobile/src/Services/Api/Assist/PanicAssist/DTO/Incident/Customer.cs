namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    /// <summary>
    /// The customer a callout belongs to, as the response service returns it.
    /// </summary>
    public class Customer
    {
        public double? Id { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Mobile { get; set; }
    }
}
