namespace CaltaZo.Mobile.Services.Api.ClaimCapture.Models
{
    /// <summary>
    /// ReturnStatus 0 is success and any positive value a failure explained by ReturnMessage;
    /// ClaimNumber names the claim created or updated.
    /// </summary>
    public class ClaimResultSubmitResponse
    {
        public int ReturnStatus { get; set; }
        public string ReturnMessage { get; set; }
        public string ClaimNumber { get; set; }
    }
}
