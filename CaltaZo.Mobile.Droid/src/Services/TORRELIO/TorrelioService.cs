using CaltaZo.Mobile.Services.TORRELIO;

namespace CaltaZo.Mobile.Droid.Services.TORRELIO
{
    public class TorrelioService : ITorrelioService
    {
        /// <summary>
        /// Always reports TORRELIO unavailable on this platform.
        /// </summary>
        public bool IsTorrelioAvailable()
        {
            return false;
        }
    }
}
