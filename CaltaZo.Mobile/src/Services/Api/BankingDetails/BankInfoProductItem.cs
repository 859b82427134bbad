namespace CaltaZo.Mobile.Services.Api.BankingDetails
{
    /// <summary>
    /// A product whose premium is debited from an account. PaymentFrequency is "Monthly" or
    /// "Annual"; CollectionMonth is only set for annual premiums.
    /// </summary>
    public class BankInfoProductItem
    {
        public string PolicyNumber { get; set; }
        public string PolicyProductKey { get; set; }
        public string ProductDescription { get; set; }
        public decimal ProductPremium { get; set; }
        public string PaymentFrequency { get; set; }
        public int CollectionDay { get; set; }
        public string CollectionMonth { get; set; }
        public bool PolicyHolderFlag { get; set; }
        public bool MultiBankFlag { get; set; }
        public bool ChangesAllowed { get; set; }
        public bool PendingChangesFlag { get; set; }
    }
}
