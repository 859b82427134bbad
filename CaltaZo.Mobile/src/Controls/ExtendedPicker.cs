using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// A Picker with a drop-down arrow image and, when GroupingEnabled, two item groups whose
    /// names the platform list shows as headings (items are PickerSource with a GroupId).
    /// </summary>
    public class ExtendedPicker : Picker
    {
        public static readonly BindableProperty ArrowImageSourceProperty =
            BindableProperty.Create(nameof(ArrowImageSource), typeof(string), typeof(ExtendedPicker));

        public static readonly BindableProperty GroupingEnabledProperty =
            BindableProperty.Create(nameof(GroupingEnabled), typeof(bool), typeof(ExtendedPicker), false);

        public static readonly BindableProperty FirstGroupNameProperty =
            BindableProperty.Create(nameof(FirstGroupName), typeof(string), typeof(ExtendedPicker));

        public static readonly BindableProperty SecondGroupNameProperty =
            BindableProperty.Create(nameof(SecondGroupName), typeof(string), typeof(ExtendedPicker));

        public string ArrowImageSource
        {
            get => (string)GetValue(ArrowImageSourceProperty);
            set => SetValue(ArrowImageSourceProperty, value);
        }

        public bool GroupingEnabled
        {
            get => (bool)GetValue(GroupingEnabledProperty);
            set => SetValue(GroupingEnabledProperty, value);
        }

        public string FirstGroupName
        {
            get => (string)GetValue(FirstGroupNameProperty);
            set => SetValue(FirstGroupNameProperty, value);
        }

        public string SecondGroupName
        {
            get => (string)GetValue(SecondGroupNameProperty);
            set => SetValue(SecondGroupNameProperty, value);
        }
    }
}
