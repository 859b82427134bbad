// Stand-in for AiForms.Layouts.RepeatableWrapLayout: a WrapLayout with one child per item of ItemsSource;
// tapping a child runs ItemTapCommand with that child's item.
using System.Collections;
using System.Windows.Input;
using Xamarin.Forms;

namespace AiForms.Layouts
{
    public class RepeatableWrapLayout : WrapLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RepeatableWrapLayout),
                propertyChanged: (b, o, n) => ((RepeatableWrapLayout)b)._repeater.SetItemsSource((IEnumerable)n));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RepeatableWrapLayout),
                propertyChanged: (b, o, n) => ((RepeatableWrapLayout)b)._repeater.SetItemTemplate((DataTemplate)n));

        public static readonly BindableProperty ItemTapCommandProperty =
            BindableProperty.Create(nameof(ItemTapCommand), typeof(ICommand), typeof(RepeatableWrapLayout));

        readonly ItemsRepeater _repeater;

        public RepeatableWrapLayout()
        {
            _repeater = new ItemsRepeater(this, Children, AddTap);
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

        public ICommand ItemTapCommand
        {
            get => (ICommand)GetValue(ItemTapCommandProperty);
            set => SetValue(ItemTapCommandProperty, value);
        }

        void AddTap(View view)
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                var item = view.BindingContext;
                if (ItemTapCommand?.CanExecute(item) == true)
                {
                    ItemTapCommand.Execute(item);
                }
            };
            view.GestureRecognizers.Add(tap);
        }
    }
}
