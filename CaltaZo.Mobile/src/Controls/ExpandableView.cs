using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// Shows its Summary view; a tap on it opens or closes the Details view below.
    /// </summary>
    public class ExpandableView : StackLayout
    {
        public static readonly BindableProperty SummaryProperty =
            BindableProperty.Create(nameof(Summary), typeof(View), typeof(ExpandableView), propertyChanged: (b, o, n) => ((ExpandableView)b).Build());

        public static readonly BindableProperty DetailsProperty =
            BindableProperty.Create(nameof(Details), typeof(View), typeof(ExpandableView), propertyChanged: (b, o, n) => ((ExpandableView)b).Build());

        private readonly TapGestureRecognizer _tap;

        public ExpandableView()
        {
            Spacing = 0;
            _tap = new TapGestureRecognizer { Command = new Command(() => { if (Details != null) Details.IsVisible = !Details.IsVisible; }) };
        }

        public View Summary
        {
            get => (View)GetValue(SummaryProperty);
            set => SetValue(SummaryProperty, value);
        }

        public View Details
        {
            get => (View)GetValue(DetailsProperty);
            set => SetValue(DetailsProperty, value);
        }

        private void Build()
        {
            Children.Clear();
            if (Summary != null)
            {
                Summary.GestureRecognizers.Remove(_tap);
                Summary.GestureRecognizers.Add(_tap);
                Children.Add(Summary);
            }

            if (Details != null)
            {
                Details.IsVisible = false;
                Children.Add(Details);
            }
        }
    }
}
