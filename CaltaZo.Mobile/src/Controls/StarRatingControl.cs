using System;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// Five stars to tap: a tap on star n fills stars 1 to n, sets Rating to n and raises
    /// RatingSelectionMadeHandler with n.
    /// </summary>
    public class StarRatingControl : ContentView
    {
        private const string FilledStar = "icon_rating_star_checked";
        private const string EmptyStar = "icon_rating_star_unchecked";

        public static readonly BindableProperty RatingProperty =
            BindableProperty.Create(nameof(Rating), typeof(int), typeof(StarRatingControl), 0, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((StarRatingControl)b).UpdateStars());

        private readonly Image[] _stars = new Image[5];

        public event EventHandler<int> RatingSelectionMadeHandler;

        public StarRatingControl()
        {
            var layout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 10 };
            for (var i = 0; i < _stars.Length; i++)
            {
                var rating = i + 1;
                _stars[i] = new Image { WidthRequest = 38, HeightRequest = 38 };
                _stars[i].GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => SelectRating(rating)) });
                layout.Children.Add(_stars[i]);
            }

            Content = layout;
            UpdateStars();
        }

        public int Rating
        {
            get => (int)GetValue(RatingProperty);
            set => SetValue(RatingProperty, value);
        }

        /// <summary>
        /// What a tap on a star does; a disabled control ignores taps.
        /// </summary>
        public void SelectRating(int rating)
        {
            if (!IsEnabled)
                return;

            Rating = rating;
            RatingSelectionMadeHandler?.Invoke(this, rating);
        }

        private void UpdateStars()
        {
            for (var i = 0; i < _stars.Length; i++)
                _stars[i].Source = i < Rating ? FilledStar : EmptyStar;
        }
    }
}
