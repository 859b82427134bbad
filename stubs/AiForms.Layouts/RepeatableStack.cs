// Stand-in for AiForms.Layouts.RepeatableStack: a StackLayout with one child per item of ItemsSource.
using System.Collections;
using Xamarin.Forms;

namespace AiForms.Layouts
{
    public class RepeatableStack : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RepeatableStack),
                propertyChanged: (b, o, n) => ((RepeatableStack)b)._repeater.SetItemsSource((IEnumerable)n));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RepeatableStack),
                propertyChanged: (b, o, n) => ((RepeatableStack)b)._repeater.SetItemTemplate((DataTemplate)n));

        readonly ItemsRepeater _repeater;

        public RepeatableStack()
        {
            _repeater = new ItemsRepeater(this, Children, null);
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }
    }
}
