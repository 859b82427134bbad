/*
 * Drives a star-rating feedback popup: the star value decides which feedback word lists are shown
 * and whether the positive, negative or both groups are flagged, and Submit sends the rating and
 * the chosen words to analytics. StarRating is the hub; each set logs the change, recomputes
 * IsGood and IsBad, raises HasRating and rebuilds GoodWords and BadWords. Cancel resets the rating
 * through that same setter. Submit must pass validation before it builds pipe-delimited strings of
 * the toggled words and sets Submitted.
 */
using CaltaZo.Mobile.Features.Feedback;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using Rg.Plugins.Popup.Contracts;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.Feedback
{
    public class RatingFeedbackControlViewModel : BaseViewModel
    {
        private readonly Services.ServiceHelpers.ServiceProvider _analytics;
        private string _customFeedbackText;
        private string _improvementComment;
        private bool _showEntry;
        private bool _submitted;

        public ICommand CancelCommand { get; }
        public ICommand SubmitCommand { get; }

        private List<CommentViewModel> _goodWords = new List<CommentViewModel>();
        private List<CommentViewModel> _badWords = new List<CommentViewModel>();
        private bool _isGood;
        private bool _isBad;
        private readonly FeedbackParameters _feedbackParameters;
        private int _starRating;

        public RatingFeedbackControlViewModel(Services.ServiceHelpers.ServiceProvider analyticsProvider, FeedbackParameters feedbackParameters, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _analytics = analyticsProvider;
            _feedbackParameters = feedbackParameters;
            CancelCommand = new Command(Cancel);
            SubmitCommand = new Command(Submit);
            // StarRating is still 0 here, so the non-neutral good and bad word lists are loaded.
            GetFeedbackWordsBasedOnType();
        }

        public bool ShowEntry
        {
            get { return _showEntry; }
            set { SetProperty(ref _showEntry, value); }
        }

        public bool Submitted
        {
            get { return _submitted; }
            set { SetProperty(ref _submitted, value); }
        }

        /// <summary>
        /// Builds new CommentViewModel lists and assigns them through the properties, so each call
        /// replaces the lists and drops any Toggled state the user had set.
        /// </summary>
        private void GetFeedbackWordsBasedOnType()
        {
            var goodWordsString = new List<string>();
            var badWordsString = new List<string>();
            var goodWords = new List<CommentViewModel>();
            var badWords = new List<CommentViewModel>();
            // Only a rating of exactly 3 uses the neutral lists; 0, 1, 2, 4 and 5 all use the
            // standard good and bad lists.
            if (StarRating == 3)
            {
                goodWordsString.AddRange(FeedbackLookups.AppRatingNeutralGood);
                badWordsString.AddRange(FeedbackLookups.AppRatingNeutralBad);
            }
            else
            {
                goodWordsString.AddRange(FeedbackLookups.AppRatingGood);
                badWordsString.AddRange(FeedbackLookups.AppRatingBad);
            }
            foreach (var item in goodWordsString)
            {
                goodWords.Add(new CommentViewModel { Text = item });
            }

            foreach (var item in badWordsString)
            {
                badWords.Add(new CommentViewModel { Text = item });
            }

            GoodWords = goodWords;
            BadWords = badWords;
        }

        /// <summary>
        /// Falls back to AppRating when no feedback parameters were supplied.
        /// </summary>
        public FeedbackFeatureType FeedbackType => _feedbackParameters?.FeatureType ?? FeedbackFeatureType.AppRating;

        public bool IsGood
        {
            get { return _isGood; }
            set
            {
                SetProperty(ref _isGood, value);
            }
        }

        public bool IsBad
        {
            get { return _isBad; }
            set
            {
                SetProperty(ref _isBad, value);
            }
        }

        public bool HasRating => StarRating > 0;

        /// <summary>
        /// Bounds the valid rating at 1 to 5, so the reset value 0 falls outside it.
        /// </summary>
        [Range(1, 5, ErrorMessage = "Rating is required")]
        public int StarRating
        {
            get { return _starRating; }
            set
            {
                var featureType = _feedbackParameters?.FeatureType ?? FeedbackFeatureType.AppRating;
                // Every change is logged, including the reset to 0 made by Cancel.
                _analytics.AnalyticsService.TrackEvent($"Star rating changed to {value} for {featureType}");
                // For example, 2 sets only IsBad and 5 sets only IsGood; 3 is not matched by
                // either range and reaches the final branch, which sets both flags, as do any
                // values below 0 or above 5.
                if (value == 0)
                {
                    IsBad = false;
                    IsGood = false;
                }
                else if (value > 0 && value < 3)
                {
                    IsBad = true;
                    IsGood = false;
                }
                else if (value > 3 && value <= 5)
                {
                    IsBad = false;
                    IsGood = true;
                }
                else
                {
                    IsBad = true;
                    IsGood = true;
                }
                // The flags are updated before the stored value changes, so listeners notified for
                // StarRating already see matching IsGood and IsBad.
                SetProperty(ref _starRating, value);
                RaisePropertyChanged(nameof(HasRating));
                // Rebuilding here means any change of rating clears the words already toggled,
                // even when the same lists are reloaded.
                GetFeedbackWordsBasedOnType();
            }
        }

        public List<CommentViewModel> GoodWords
        {
            get { return _goodWords; }
            set { SetProperty(ref _goodWords, value); }
        }

        public List<CommentViewModel> BadWords
        {
            get { return _badWords; }
            set { SetProperty(ref _badWords, value); }
        }

        public string CustomFeedbackText
        {
            get => _customFeedbackText;
            set => SetProperty(ref _customFeedbackText, value);
        }

        public string ImprovementComment
        {
            get => _improvementComment;
            set => SetProperty(ref _improvementComment, value);
        }

        private void Cancel()
        {
            _analytics?.AnalyticsService.TrackEvent("Cancel tapped");
            // Going through the setter clears both flags, reloads the standard word lists and
            // notifies HasRating, which becomes false.
            StarRating = 0;
            RaisePropertyChanged(nameof(HasRating));
        }

        private void Submit()
        {
            // An invalid result returns before anything is tracked, leaving Submitted false.
            var isValid = ValidateProperties();
            if (!isValid)
                return;
            var featureType = _feedbackParameters?.FeatureType ?? FeedbackFeatureType.AppRating;
            _analytics?.AnalyticsService.TrackEvent($"Submit feedback for {featureType}");
            var goodWordsStringBuilder = new StringBuilder();
            var badWordsStringBuilder = new StringBuilder();

            // Each toggled word is followed by a pipe, so toggling "A" and "B" gives "A|B|", and
            // toggling none gives an empty string.
            foreach (var item in GoodWords)
            {
                if (item.Toggled)
                {
                    goodWordsStringBuilder.Append($"{item.Text}|");
                }
            }

            foreach (var item in BadWords)
            {
                if (item.Toggled)
                {
                    badWordsStringBuilder.Append($"{item.Text}|");
                }
            }

            _analytics?.AnalyticsService.TrackEvent("App Feedback",
                new Dictionary<string, object>
                {
                    { "Feature", _feedbackParameters?.FeatureType.GetDescriptionAttribute().FirebaseName ?? string.Empty },
                    { "Rating", StarRating },
                    { "Good Words", goodWordsStringBuilder.ToString() },
                    { "Bad Words", badWordsStringBuilder.ToString() },
                    { "Custom Feedback", CustomFeedbackText },
                    { "Improvement Comment", ImprovementComment}
                });
            // Set only after the analytics event has been sent, so a binding on Submitted sees it
            // change after a valid submission.
            Submitted = true;
        }
    }
}
