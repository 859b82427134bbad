/*
 * List view that reuses row cells as they scroll and adds a bindable Bounces flag, true by default
 * and bound two-way.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    [ExcludeFromCodeCoverage]
    public class SearchListView : ListView
    {
        public SearchListView() : base(ListViewCachingStrategy.RecycleElement) { }

        public static readonly BindableProperty BouncesProperty = BindableProperty.Create(
            nameof(Bounces),
            typeof(bool),
            typeof(SearchListView),
            true,
            BindingMode.TwoWay);

        public bool Bounces
        {
            get => (bool)GetValue(BouncesProperty);
            set => SetValue(BouncesProperty, value);
        }
    }
}
