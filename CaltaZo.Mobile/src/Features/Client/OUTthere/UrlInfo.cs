/*
 * Groups three URL strings, for payment, success and cancellation, as a plain data holder.
 */
namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    public class UrlInfo
    {
        public string CancelledUrl { get; set; }

        public string SuccessUrl { get; set; }

        public string PaymentUrl { get; set; }

    }
}
