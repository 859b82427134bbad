/*
 * Describes a circular progress bar as data only: it holds no drawing code, exposes one bindable
 * progress value and three plain styling properties.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class OUTProgressCircleBar : View
    {
        /// <summary>
        /// Defaults to 1f and binds one-way, so the view reads it from its source but never writes
        /// back.
        /// </summary>
        public static readonly BindableProperty BalanceProgressProperty =
            BindableProperty.Create(
                "BalanceProgress", typeof(float), typeof(OUTProgressCircleBar), 1f, BindingMode.OneWay);

        public OUTProgressCircleBar()
        {
        }

        public float BalanceProgress
        {
            get => (float)GetValue(BalanceProgressProperty);
            set => SetValue(BalanceProgressProperty, value);
        }

        public float StrokeWidth { get; set; }

        public Color StrokeColor { get; set; }

        public Color TrackColor { get; set; }
    }
}
