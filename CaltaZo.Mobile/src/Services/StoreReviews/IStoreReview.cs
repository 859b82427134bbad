/*
 * Requests an in-app store review or opens the store review page.
 */
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.StoreReviews
{
    public interface IStoreReview
    {
        Task RequestReview();

        void OpenStoreReviewPage();
    }
}
