// Stand-in for Xamarin.CommunityToolkit.UI.Views.Expander: its content shows only while expanded.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    public class Expander : ContentView
    {
        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false,
                propertyChanged: (b, o, n) => ((Expander)b).ShowContent());

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(Content))
            {
                ShowContent();
            }
        }

        void ShowContent()
        {
            if (Content != null)
            {
                Content.IsVisible = IsExpanded;
            }
        }
    }
}
