namespace CaltaZo.Mobile.Services.TORRELIO
{
    /// <summary>
    /// Reports whether the device offers TORRELIO services.
    /// </summary>
    public interface ITorrelioService
    {
        bool IsTorrelioAvailable();
    }
}
