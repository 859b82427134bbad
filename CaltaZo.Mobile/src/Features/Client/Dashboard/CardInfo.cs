namespace CaltaZo.Mobile.Features.Client.Dashboard
{
    /// <summary>
    /// What every dashboard card carries, whatever its product: the insurance type the card
    /// templates switch on.
    /// </summary>
    public class CardInfo
    {
        public InsuranceType InsuranceType { get; set; }
    }
}
