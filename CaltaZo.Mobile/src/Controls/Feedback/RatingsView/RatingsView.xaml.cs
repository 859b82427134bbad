/*
 * Shows a five-star rating control that keeps one integer Rating in sync with its star images and
 * its five caption labels. A tap handler, the StarSelectedCommand or an external binding change
 * all end in StarSelected, which stores the value in the bindable Rating property and then
 * repaints every star and label for that value. Because Rating binds two-way by default, a tap
 * also pushes the chosen value back to whatever the view is bound to.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.Feedback.RatingsView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RatingsView : ContentView
    {
        /// <summary>
        /// Image sources are set by these resource names, so a filled or empty star depends on
        /// image assets with these exact names.
        /// </summary>
        private const string filledStar = "icon_rating_star_checked";
        private const string emptyStar = "icon_rating_star_unchecked";

        /// <summary>
        /// When Rating changes, the callback runs StarSelected with the new value so the visuals
        /// follow bound updates. StarSelected then sets Rating to that same value, which does not
        /// raise the callback again, because a bindable property only fires it when the value
        /// actually changes.
        /// </summary>
        public static readonly BindableProperty RatingProperty =
            BindableProperty.Create(propertyName: "Rating",
                                              returnType: typeof(int),
                                              declaringType: typeof(RatingsView),
                                              defaultValue: 0,
                                              defaultBindingMode: BindingMode.TwoWay,
                                              propertyChanged: (bindable, oldValue, newValue) => ((RatingsView)bindable).StarSelected((int)newValue));

        /// <summary>
        /// Offers the same selection path as the tap handlers to callers that want to pass the star
        /// count as an integer command parameter.
        /// </summary>
        public System.Windows.Input.ICommand StarSelectedCommand { get; set; }

        public RatingsView()
        {
            InitializeComponent();
            // The default Rating of 0 never raises the change callback, so the empty stars have to
            // be set here rather than through StarSelected.
            imgOneStar.Source = emptyStar;
            imgTwoStars.Source = emptyStar;
            imgThreeStars.Source = emptyStar;
            imgFourStars.Source = emptyStar;
            imgFiveStars.Source = emptyStar;

            // Assigned after InitializeComponent, so any binding that reads this property while
            // the XAML loads sees it as null.
            StarSelectedCommand = new Command<int>((value) => StarSelected(value));
        }

        public int Rating
        {
            get { return (int)GetValue(RatingProperty); }
            set { SetValue(RatingProperty, value); }
        }
        private void StarSelected(int value)
        {
            // Writing Rating first lets a tap flow out through the two-way binding before the
            // visuals are updated.
            Rating = value;
            // Each case fills that many stars from the left and bolds exactly one caption. For
            // example, 3 fills the first three images, empties the last two and bolds only
            // LblAcceptable.
            switch (value)
            {
                case 5:
                    LblAwesome.Style = (Style)Resources["MicroTertiaryBold"];
                    LblGood.Style = (Style)Resources["microTertiaryLight"];
                    LblAcceptable.Style = (Style)Resources["microTertiaryLight"];
                    LblBad.Style = (Style)Resources["microTertiaryLight"];
                    LblVeryBad.Style = (Style)Resources["microTertiaryLight"];
                    imgOneStar.Source = filledStar;
                    imgTwoStars.Source = filledStar;
                    imgThreeStars.Source = filledStar;
                    imgFourStars.Source = filledStar;
                    imgFiveStars.Source = filledStar;
                    break;
                case 4:
                    LblAwesome.Style = (Style)Resources["microTertiaryLight"];
                    LblGood.Style = (Style)Resources["MicroTertiaryBold"];
                    LblAcceptable.Style = (Style)Resources["microTertiaryLight"];
                    LblBad.Style = (Style)Resources["microTertiaryLight"];
                    LblVeryBad.Style = (Style)Resources["microTertiaryLight"];
                    imgOneStar.Source = filledStar;
                    imgTwoStars.Source = filledStar;
                    imgThreeStars.Source = filledStar;
                    imgFourStars.Source = filledStar;
                    imgFiveStars.Source = emptyStar;
                    break;
                case 3:
                    LblAwesome.Style = (Style)Resources["microTertiaryLight"];
                    LblGood.Style = (Style)Resources["microTertiaryLight"];
                    LblAcceptable.Style = (Style)Resources["MicroTertiaryBold"];
                    LblBad.Style = (Style)Resources["microTertiaryLight"];
                    LblVeryBad.Style = (Style)Resources["microTertiaryLight"];
                    imgOneStar.Source = filledStar;
                    imgTwoStars.Source = filledStar;
                    imgThreeStars.Source = filledStar;
                    imgFourStars.Source = emptyStar;
                    imgFiveStars.Source = emptyStar;
                    break;
                case 2:
                    LblAwesome.Style = (Style)Resources["microTertiaryLight"];
                    LblGood.Style = (Style)Resources["microTertiaryLight"];
                    LblAcceptable.Style = (Style)Resources["microTertiaryLight"];
                    LblBad.Style = (Style)Resources["MicroTertiaryBold"];
                    LblVeryBad.Style = (Style)Resources["microTertiaryLight"];
                    imgOneStar.Source = filledStar;
                    imgTwoStars.Source = filledStar;
                    imgThreeStars.Source = emptyStar;
                    imgFourStars.Source = emptyStar;
                    imgFiveStars.Source = emptyStar;
                    break;
                case 1:
                    LblAwesome.Style = (Style)Resources["microTertiaryLight"];
                    LblGood.Style = (Style)Resources["microTertiaryLight"];
                    LblAcceptable.Style = (Style)Resources["microTertiaryLight"];
                    LblBad.Style = (Style)Resources["microTertiaryLight"];
                    LblVeryBad.Style = (Style)Resources["MicroTertiaryBold"];
                    imgOneStar.Source = filledStar;
                    imgTwoStars.Source = emptyStar;
                    imgThreeStars.Source = emptyStar;
                    imgFourStars.Source = emptyStar;
                    imgFiveStars.Source = emptyStar;
                    break;
                // Zero, negative or values above five empty all stars but leave the label styles
                // as they were. After a 4 followed by a 0, LblGood stays bold.
                default:
                    imgOneStar.Source = emptyStar;
                    imgTwoStars.Source = emptyStar;
                    imgThreeStars.Source = emptyStar;
                    imgFourStars.Source = emptyStar;
                    imgFiveStars.Source = emptyStar;
                    break;
            }
        }

        /// <summary>
        /// Each tap handler passes its fixed star position, so tapping the second image always
        /// yields a rating of 2, even when the rating is already 2.
        /// </summary>
        void ImgOneStarTapped(object sender, System.EventArgs e)
        {
            StarSelected(1);
        }
        void ImgTwoStarTapped(object sender, System.EventArgs e)
        {
            StarSelected(2);
        }
        void ImgThreeStarTapped(object sender, System.EventArgs e)
        {
            StarSelected(3);
        }
        void ImgFourStarTapped(object sender, System.EventArgs e)
        {
            StarSelected(4);
        }
        void ImgFiveStarTapped(object sender, System.EventArgs e)
        {
            StarSelected(5);
        }
    }
}
