using System.Collections;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.ChatView
{
    /// <summary>
    /// The chat's message list: each message that scrolls into or out of view is passed to
    /// ItemAppearingCommand or ItemDisappearingCommand, and ScrollToLast shows the newest.
    /// </summary>
    public class ExtendedListView : ListView
    {
        public static readonly BindableProperty ItemAppearingCommandProperty =
            BindableProperty.Create(nameof(ItemAppearingCommand), typeof(ICommand), typeof(ExtendedListView));

        public static readonly BindableProperty ItemDisappearingCommandProperty =
            BindableProperty.Create(nameof(ItemDisappearingCommand), typeof(ICommand), typeof(ExtendedListView));

        public ExtendedListView() : base(ListViewCachingStrategy.RecycleElement)
        {
            ItemAppearing += (sender, e) => Run(ItemAppearingCommand, e.Item);
            ItemDisappearing += (sender, e) => Run(ItemDisappearingCommand, e.Item);
        }

        public ICommand ItemAppearingCommand
        {
            get => (ICommand)GetValue(ItemAppearingCommandProperty);
            set => SetValue(ItemAppearingCommandProperty, value);
        }

        public ICommand ItemDisappearingCommand
        {
            get => (ICommand)GetValue(ItemDisappearingCommandProperty);
            set => SetValue(ItemDisappearingCommandProperty, value);
        }

        public void ScrollToLast()
        {
            var last = (ItemsSource as IEnumerable)?.Cast<object>().LastOrDefault();
            if (last != null)
                ScrollTo(last, ScrollToPosition.End, true);
        }

        private static void Run(ICommand command, object item)
        {
            if (command?.CanExecute(item) == true)
                command.Execute(item);
        }
    }
}
