/*
 * Extends the Xamarin.Forms ListView with three bindable settings: separator visibility, separator
 * color and bounce. Each is held in a static BindableProperty and read or written through a typed
 * wrapper property that calls GetValue and SetValue.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    [ExcludeFromCodeCoverage]
    public class OUTStaticListView : ListView
    {
        /// <summary>
        /// Starts as SeparatorVisibility.Default with one-way binding, so a bound source pushes
        /// values into the view but changes made on the view are not sent back.
        /// </summary>
        public static readonly BindableProperty SeperatorVisibleProperty = BindableProperty.Create("SeperatorVisible", typeof(SeparatorVisibility), typeof(OUTStaticListView), SeparatorVisibility.Default, BindingMode.OneWay);
        public static readonly BindableProperty SeperatorColorProperty = BindableProperty.Create("SeperatorColor", typeof(Color), typeof(OUTStaticListView), Color.Default, BindingMode.OneWay);
        /// <summary>
        /// Bounces starts as true when nothing sets it.
        /// </summary>
        public static readonly BindableProperty BouncesProperty = BindableProperty.Create("Bounces", typeof(bool), typeof(OUTStaticListView), true, BindingMode.OneWay);
        public SeparatorVisibility SeperatorVisible
        {
            get { return (SeparatorVisibility)GetValue(SeperatorVisibleProperty); }
            set { SetValue(SeperatorVisibleProperty, value); }
        }

        public Color SeperatorColor
        {
            get { return (Color)GetValue(SeperatorColorProperty); }
            set { SetValue(SeperatorColorProperty, value); }
        }

        public bool Bounces
        {
            get { return (bool)GetValue(BouncesProperty); }
            set { SetValue(BouncesProperty, value); }
        }
    }
}
