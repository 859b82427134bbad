/*
 * Feedback page that logs a screen view to analytics each time it appears and, once a view model
 * is bound, passes star-rating selections on to it.
 */
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Feedback
{
    public partial class FeedbackView : ContentPage
    {
        private readonly IAnalyticsService _analyticsService;

        public FeedbackView(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            _analyticsService.TrackScreen("Feedback Screen", GetType());
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // A null context is skipped, so clearing the binding subscribes nothing.
            if (BindingContext == null)
                return;

            // The cast throws if the context is not a FeedbackViewModel.
            var vm = (FeedbackViewModel)BindingContext;

            // The lambda captures this vm, so ratings go to the view model bound when it
            // subscribed.
            StarRating.RatingSelectionMadeHandler += (sender, e) =>
            {
                vm.SetRatingAndUpdateWordLists(e);
            };
        }
    }
}
