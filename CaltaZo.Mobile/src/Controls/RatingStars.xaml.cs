/*
 * Draws a rating as a row of five star images, picking full, half or empty art for each star from
 * Rating. The constructor builds the images and layout once, and each later change to Rating only
 * swaps the image sources through the property-changed callback.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    [ExcludeFromCodeCoverage]
    public class RatingStars : ContentView
    {
        List<Image> StarImages { get; set; }

        /// <summary>
        /// Defaults to 70 and binds two-way, so a bound view model receives changes as well as
        /// supplying them.
        /// </summary>
        public static readonly BindableProperty RatingProperty =
            BindableProperty.Create(nameof(Rating), typeof(double), typeof(RatingStars), 70.0, BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) => ((RatingStars)bindable).UpdateStarsDisplay());

        public double Rating
        {
            get => (double)GetValue(RatingProperty);
            set => SetValue(RatingProperty, value);
        }

        public RatingStars()
        {
            GenerateDisplay();
        }

        void GenerateDisplay()
        {
            StarImages = new List<Image>();
            for (int i = 0; i < 5; i++)
                StarImages.Add(new Image { HeightRequest = 12, WidthRequest = 13, Margin = 3 });

            var layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start,
                Padding = 0,
                Spacing = 0,
                Children =
                {
                    StarImages[0],StarImages[1],StarImages[2],StarImages[3],StarImages[4]
                }
            };
            UpdateStarsDisplay();

            Content = layout;
        }

        public void UpdateStarsDisplay()
        {
            for (int i = 0; i < StarImages.Count; i++)
                StarImages[i].Source = GetStarFileName(i);
        }

        /// <summary>
        /// Star p is full once Rating/10 reaches 2(p+1), and half once it reaches one less; the
        /// default 70 gives three full stars, one half star and one empty star.
        /// </summary>
        string GetStarFileName(int position)
        {
            var value = (position + 1) * 2;

            if ((Rating / 10) >= value)
                return "icon_staron";
            if ((Rating / 10) >= (value - 1))
                return "icon_starhalf";

            return "icon_staroff";
        }
    }
}
