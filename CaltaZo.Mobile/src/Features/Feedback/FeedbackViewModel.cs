/*
 * Runs a star-rating feedback screen for a range of app features, logging what the user picks to
 * the analytics service. Initialize reads the feature type and an optional continuation callback
 * from the navigation parameters, logs that the screen opened and loads the phrase lists for that
 * feature. When a rating is chosen, SetRatingAndUpdateWordLists reloads the phrases (the neutral
 * sets at three stars) and shows the good phrases, the bad ones, or both as toggleable words.
 * Submit validates, joins the toggled phrases, logs the rating with the free text, may request a
 * store review and then opens the success page with the continuation; Cancel logs the tap and
 * leaves.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.DataAnnotations;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.StoreReviews;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System.Text;
using CaltaZo.Mobile.Services.User;
using CaltaZo.Mobile.Features.Global;

namespace CaltaZo.Mobile.Features.Feedback
{
    /// <summary>
    /// Implements Prism's IInitialize, so Initialize runs with the navigation parameters when the
    /// page is navigated to, before the user can pick a rating.
    /// </summary>
    public class FeedbackViewModel : BaseViewModel, IInitialize
    {

        readonly INavigationService _navigationService;

        readonly IAnalyticsService _analyticsService;

        readonly UserService _userService;

        readonly IStoreReview _storeReview;

        FeedbackFeatureType _featureType;
        string _customFeedbackText;
        string _improvementComment;
        /// <summary>
        /// Starts at 0, which is outside the Range on StarRating, so the property only passes
        /// DataAnnotations validation once a rating of 1 to 5 is set; 0 also makes the lookup pick
        /// the non-neutral phrase sets.
        /// </summary>
        int _starRating = default;
        bool _hasRating;
        /// <summary>
        /// Continuation from the caller: Cancel invokes it and Submit hands it to the success page,
        /// so the caller decides where the flow ends.
        /// </summary>
        Func<INavigationService, Task> _onContinue;
        /// <summary>
        /// FeedbackWords holds the words shown for the current rating; ThreeStarFeedbackWords is
        /// only filled at exactly three stars, for the second (disliked) group.
        /// </summary>
        ObservableCollection<CommentViewModel> _feedbackWords;
        ObservableCollection<CommentViewModel> _threeStarFeedbackWords;
        string _feedbackSubtitleText;
        string _threeStarFeedbackSubtitleText;

        public Func<INavigationService, Task> OnContinue { get => _onContinue; set => SetProperty(ref _onContinue, value); }

        public string ThreeStarFeedbackSubtitleText { get => _threeStarFeedbackSubtitleText; set => SetProperty(ref _threeStarFeedbackSubtitleText, value); }
        public ObservableCollection<CommentViewModel> ThreeStarFeedbackWords { get => _threeStarFeedbackWords; set => SetProperty(ref _threeStarFeedbackWords, value); }

        public ObservableCollection<CommentViewModel> FeedbackWords { get => _feedbackWords; set => SetProperty(ref _feedbackWords, value); }
        public string FeedbackSubtitleText { get => _feedbackSubtitleText; set => SetProperty(ref _feedbackSubtitleText, value); }
        public ICommand CancelCommand { get; }
        public ICommand SubmitCommand { get; }

        public FeedbackFeatureType FeedbackType
        {
            get { return _featureType; }
            set
            {
                SetProperty(ref _featureType, value);
            }
        }

        public bool HasRating { get => _hasRating; set => SetProperty(ref _hasRating, value); }

        [Range(1, 5, ErrorMessage = "Rating is required")]
        public int StarRating
        {
            get { return _starRating; }
            set
            {
                SetProperty(ref _starRating, value);
            }
        }

        /// <summary>
        /// Plain lists replaced wholesale by GetFeedbackWordsBasedOnType; the displayed collections
        /// are new ObservableCollection copies made from them.
        /// </summary>
        List<CommentViewModel> _goodWords = new List<CommentViewModel>();
        public List<CommentViewModel> GoodWords
        {
            get { return _goodWords; }
            set
            {
                SetProperty(ref _goodWords, value);
            }
        }

        List<CommentViewModel> _badWords = new List<CommentViewModel>();
        public List<CommentViewModel> BadWords
        {
            get { return _badWords; }
            set
            {
                SetProperty(ref _badWords, value);
            }
        }

        /// <summary>
        /// Sent as "Custom Feedback" in the Submit analytics event, and ImprovementComment below as
        /// "Improvement Comment", even when null.
        /// </summary>
        [TextAreaLink]
        public string CustomFeedbackText
        {
            get { return _customFeedbackText; }
            set
            {
                SetProperty(ref _customFeedbackText, value);
            }
        }

        [TextAreaLink]
        public string ImprovementComment
        {
            get { return _improvementComment; }
            set
            {
                SetProperty(ref _improvementComment, value);
            }
        }

		public FeedbackViewModel(IAnalyticsService analyticsService,
            UserService userService,
            INavigationService navigationService,
            IPopupNavigation popupNavigation,
            IStoreReview storeReview) : base(popupNavigation)
        {
			_analyticsService = analyticsService;
			_userService = userService;
			_navigationService = navigationService;
            _storeReview = storeReview;

            // Both commands wrap the async methods below.
            CancelCommand = new AsyncCommand(Cancel);
            SubmitCommand = new AsyncCommand(Submit);
        }

        public void Initialize(INavigationParameters parameters)
        {
            // Must come first, because the analytics properties and the phrase lookup both read
            // _featureType.
            FeedbackType = parameters.GetValue<FeedbackFeatureType>("FeatureType");
            var properties = new Dictionary<string, object> { { "feature", _featureType } };
            _analyticsService.TrackEvent("open_csi", properties);
            // May be absent; Cancel then falls back to returning to the root page.
            OnContinue = parameters.GetValue<Func<INavigationService, Task>>("OnContinue");
            // StarRating is still 0 here, so the non-neutral phrase sets are loaded; they are
            // reloaded when a rating is set.
            GetFeedbackWordsBasedOnType();
        }

        public void SetRatingAndUpdateWordLists(int rating)
        {
            // StarRating is set before the reload because the lookup checks StarRating == 3 to
            // choose the neutral sets.
            StarRating = rating;
            HasRating = true;
            GetFeedbackWordsBasedOnType();

            // Worked cases: 1 or 2 shows BadWords, 4 or 5 shows GoodWords, 3 shows both groups,
            // and any other value (0, negative, above 5) empties the list.
            if (rating > 0 && rating < 3)
            {
                FeedbackWords = new ObservableCollection<CommentViewModel>(BadWords);
                FeedbackSubtitleText = "Anything specific you disliked?";
                // Clearing the second group stops words toggled at three stars from being included
                // by Submit after the rating moves to 1 or 2.
                ClearThreeStarFields();
            }
            else if (rating > 3 && rating <= 5)
            {
                FeedbackWords = new ObservableCollection<CommentViewModel>(GoodWords);
                FeedbackSubtitleText = "Anything specific you liked?";
                ClearThreeStarFields();
            }
            else if (rating == 3)
            {

                // At three stars GoodWords and BadWords were just rebuilt from the neutral sets,
                // and each gets its own list and subtitle.
                FeedbackSubtitleText = "Anything specific you liked?";
                ThreeStarFeedbackSubtitleText = "Anything specific you disliked?";
                FeedbackWords = new ObservableCollection<CommentViewModel>(GoodWords);
                ThreeStarFeedbackWords = new ObservableCollection<CommentViewModel>(BadWords);

            }
            else
            {
                // Out-of-range ratings leave nothing to toggle and no subtitle change.
                FeedbackWords = new ObservableCollection<CommentViewModel>();
                ClearThreeStarFields();
            }
        }

        /// <summary>
        /// Called for every rating except 3, so only the three-star case shows the second word
        /// group.
        /// </summary>
        public void ClearThreeStarFields()
        {
            ThreeStarFeedbackWords = new ObservableCollection<CommentViewModel>();
            ThreeStarFeedbackSubtitleText = string.Empty;
        }

        /// <summary>
        /// Rebuilds GoodWords and BadWords for the current feature and rating; three stars chooses
        /// the Neutral phrase sets for every case except Signup and OOTH, which have one pair each,
        /// and a feature type with no case leaves both lists empty.
        /// </summary>
        public void GetFeedbackWordsBasedOnType()
        {
            List<string> tempGoodList = new List<string>();
            List<string> tempBadList = new List<string>();

            switch (_featureType)
            {
                case FeedbackFeatureType.AppRating:

                    if (StarRating == 3)
                    {
                        tempGoodList.AddRange(FeedbackLookups.AppRatingNeutralGood);
                        tempBadList.AddRange(FeedbackLookups.AppRatingNeutralBad);
                    }
                    else
                    {

                        tempGoodList.AddRange(FeedbackLookups.AppRatingGood);
                        tempBadList.AddRange(FeedbackLookups.AppRatingBad);
                    }

                    break;

                case FeedbackFeatureType.WindscreenClaim:
                case FeedbackFeatureType.GeyserClaim:
                case FeedbackFeatureType.GenericClaim:
                case FeedbackFeatureType.VehicleInspection:
                case FeedbackFeatureType.LicenseDiscRenewal:
                case FeedbackFeatureType.ClaimWithdrawn:

                    if (StarRating == 3)
                    {
                        tempGoodList.AddRange(FeedbackLookups.ClaimsRatingNeutralGood);
                        tempBadList.AddRange(FeedbackLookups.ClaimsRatingNeutralBad);
                    }
                    else
                    {
                        tempGoodList.AddRange(FeedbackLookups.ClaimsRatingGood);
                        tempBadList.AddRange(FeedbackLookups.ClaimsRatingBad);
                    }

                    break;

                case FeedbackFeatureType.Aura:

                    if (StarRating == 3)
                    {
                        tempGoodList.AddRange(FeedbackLookups.AuraRatingNeutralGood);
                        tempBadList.AddRange(FeedbackLookups.AuraRatingNeutralBad);
                    }
                    else
                    {

                        tempGoodList.AddRange(FeedbackLookups.AuraRatingGood);
                        tempBadList.AddRange(FeedbackLookups.AuraRatingBad);
                    }
                    break;

                // Signup uses the same phrase pair whatever the rating.
                case FeedbackFeatureType.Signup:
                    tempGoodList.AddRange(FeedbackLookups.AppSignupGood);
                    tempBadList.AddRange(FeedbackLookups.AppSignupBad);
                    break;
                case FeedbackFeatureType.SmartDriveMenu:
                case FeedbackFeatureType.SmartDriveDeregistration:
                    if (StarRating == 3)
                    {
                        tempGoodList.AddRange(FeedbackLookups.SmartDriveNeutralGood);
                        tempBadList.AddRange(FeedbackLookups.SmartDriveNeutralBad);
                    }
                    else
                    {

                        tempGoodList.AddRange(FeedbackLookups.SmartDriveGood);
                        tempBadList.AddRange(FeedbackLookups.SmartDriveBad);
                    }
                    break;
                // Like Signup, OOTH has no three-star variant.
                case FeedbackFeatureType.OOTH:
                    tempGoodList.AddRange(FeedbackLookups.OOTHGood);
                    tempBadList.AddRange(FeedbackLookups.OOTHBad);
                    break;
                case FeedbackFeatureType.ChangeDebitOrder:
                    if (StarRating == 3)
                    {
                        tempGoodList.AddRange(FeedbackLookups.ChangeDebitOrderNeutralGood);
                        tempBadList.AddRange(FeedbackLookups.ChangeDebitOrderNeutralBad);
                    }
                    else
                    {
                        tempGoodList.AddRange(FeedbackLookups.ChangeDebitOrderGood);
                        tempBadList.AddRange(FeedbackLookups.ChangeDebitOrderBad);
                    }
                    break;
                // The names of the three-star PetVetVisit sets differ, but the pattern is the same
                // as the other features.
                case FeedbackFeatureType.PetVetVisit:
                    if (StarRating == 3)
                    {
                        tempGoodList.AddRange(FeedbackLookups.PetVetVisitNeutralGood);
                        tempBadList.AddRange(FeedbackLookups.CPetVetVisitNeutralBad);
                    }
                    else
                    {
                        tempGoodList.AddRange(FeedbackLookups.PetVetVisitGood);
                        tempBadList.AddRange(FeedbackLookups.PetVetVisitBad);
                    }
                    break;
                case FeedbackFeatureType.MissedPayment:
                    if (StarRating == 3)
                    {
                        tempGoodList.AddRange(FeedbackLookups.MissedPaymentsNeutralGood);
                        tempBadList.AddRange(FeedbackLookups.MissedPaymentsNeutralBad);
                    }
                    else
                    {
                        tempGoodList.AddRange(FeedbackLookups.MissedPaymentsGood);
                        tempBadList.AddRange(FeedbackLookups.MissedPaymentsBad);
                    }
                    break;
                case FeedbackFeatureType.VehicleAccidentClaim:
                case FeedbackFeatureType.DigitalVehicleAssessment:
                    // The digital vehicle assessment reuses the vehicle accident claim phrase sets.
                    if (StarRating == 3)
                    {
                        tempGoodList.AddRange(FeedbackLookups.VehicleAccidentClaimNeutralGood);
                        tempBadList.AddRange(FeedbackLookups.VehicleAccidentClaimNeutralBad);
                    }
                    else
                    {
                        tempGoodList.AddRange(FeedbackLookups.VehicleAccidentClaimGood);
                        tempBadList.AddRange(FeedbackLookups.VehicleAccidentClaimBad);
                    }
                    break;
            }

            // Every reload creates new CommentViewModel instances, so toggles made before a rating
            // change are not carried over.
            var goodList = SetupGoodWords(tempGoodList);
            var badList = SetupBadWords(tempBadList);

            GoodWords = goodList;
            BadWords = badList;
        }

        /// <summary>
        /// Wraps each phrase in a new CommentViewModel with only Text set, keeping the order; an
        /// empty list gives an empty result. SetupBadWords below does the same.
        /// </summary>
        private List<CommentViewModel> SetupGoodWords(List<string> goodList)
        {
            List<CommentViewModel> temCommentViewModels = new List<CommentViewModel>();
            foreach (var item in goodList)
            {
                temCommentViewModels.Add(new CommentViewModel { Text = item });
            }
            return temCommentViewModels;
        }

        private List<CommentViewModel> SetupBadWords(List<string> badList)
        {
            List<CommentViewModel> temCommentViewModels = new List<CommentViewModel>();
            foreach (var item in badList)
            {
                temCommentViewModels.Add(new CommentViewModel { Text = item });
            }
            return temCommentViewModels;
        }

        /// <summary>
        /// Logs the tap with the feature type, then chooses where to go.
        /// </summary>
        public async Task Cancel()
        {
            var properties = new Dictionary<string, object> { { "feature", _featureType } };
            _analyticsService.TrackEvent("cancel_tapped", properties);
            // Aura returns one page back; every other feature runs the caller's continuation, or
            // goes to the root page when none was passed.
            if (_featureType == FeedbackFeatureType.Aura)
            {
                await _navigationService.GoBackAsync();
            }
            else
            {
                if (OnContinue == null)
                {
                    await _navigationService.GoBackToRootAsync();
                }
                else
                {
                    await OnContinue(_navigationService);
                }
            }
        }

        public async Task Submit()
        {
            // This flag is cleared before validation, so it is cleared even when the submission
            // stops because no valid rating was chosen.
            if (_featureType == FeedbackFeatureType.OOTH)
            {
                _userService.OthRatingFirstTime = false;
            }

            // Nothing below runs unless validation passes, which depends on the StarRating range.
            if (ValidateProperties())
            {
                // This first event is named from the enum name, e.g. "Submit feedback for Aura",
                // and has no properties.
                _analyticsService.TrackEvent("Submit feedback for " + _featureType.ToString(), null);
                var wordBuilder = new StringBuilder();
                // Toggled words are appended in display order, main group first and the three-star
                // group second, directly after one another in one string.
                if (FeedbackWords != null && FeedbackWords.Any())
                {
                    foreach (var item in FeedbackWords)
                    {
                        if (item.Toggled)
                            wordBuilder.Append(item.Text);
                    }
                }

                if (ThreeStarFeedbackWords != null && ThreeStarFeedbackWords.Any())
                {
                    foreach (var item in ThreeStarFeedbackWords)
                    {
                        if (item.Toggled)
                            wordBuilder.Append(item.Text);
                    }
                }

                // A null FirebaseName on the feature's description attribute is sent as an empty
                // string.
                _analyticsService.TrackEvent("App Feedback", new Dictionary<string, object>
                 {
                     {"Feature",_featureType.GetDescriptionAttribute().FirebaseName ?? "" },
                     {"Rating",StarRating},
                     {"Feedback words",wordBuilder.ToString()},
                     {"Custom Feedback",CustomFeedbackText}   ,
                     {"Improvement Comment",ImprovementComment}
                 });

                // Only 4 or 5 stars request a store review, and it is awaited before navigating
                // on.
                if (StarRating > 3)
                {
                    await _storeReview.RequestReview();
                }

                // The success page receives OnContinue so the caller's continuation runs from
                // there; only GenericClaim gets the "TRACK MY CLAIM" button text, every other
                // feature gets "DONE".
                await _navigationService.NavigateAsync<SuccessView>(new NavigationParameters
                {
                    {"PageTitle",_featureType.GetDescriptionAttribute().PageHeading },
                    {"Heading","Feedback submitted." },
                    {"Message","Thank you. Your feedback is valuable to us, so that we can make your app experience even better." },
                    {"ContinueButtonText",_featureType== FeedbackFeatureType.GenericClaim ? "TRACK MY CLAIM" : "DONE" },
                    {"OnContinue",OnContinue }
                }, false, false);
            }
        }
    }
}
