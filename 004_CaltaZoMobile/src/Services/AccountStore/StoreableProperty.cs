namespace CaltaZo.Mobile.Services.AccountStore
{
    /// <summary>
    /// The values the biometric account store keeps behind the biometric prompt.
    /// </summary>
    public enum StoreableProperty
    {
        Email,
        FingerprintToken,
        UserToken,
        Password
    }
}
