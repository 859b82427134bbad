using System.Collections.Generic;
using System.Windows.Input;
using CaltaZo.Mobile.Features.Client.MessageCenter;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    /// <summary>
    /// The inbox list. Its messages (MessageCenterCards) come from the device's messaging service
    /// and become its items; a tapped message is passed to ItemTappedCommand.
    /// </summary>
    public class MessageCenterListView : ListView
    {
        public static readonly BindableProperty ItemTappedCommandProperty =
            BindableProperty.Create(nameof(ItemTappedCommand), typeof(ICommand), typeof(MessageCenterListView));

        private IEnumerable<MessageCenterCard> _messageCenterCards;

        public MessageCenterListView()
        {
            ItemTapped += (sender, e) =>
            {
                if (e.Item is MessageCenterCard card && ItemTappedCommand?.CanExecute(card) == true)
                    ItemTappedCommand.Execute(card);
            };
        }

        public ICommand ItemTappedCommand
        {
            get => (ICommand)GetValue(ItemTappedCommandProperty);
            set => SetValue(ItemTappedCommandProperty, value);
        }

        public IEnumerable<MessageCenterCard> MessageCenterCards
        {
            get => _messageCenterCards;
            set
            {
                _messageCenterCards = value;
                ItemsSource = value;
            }
        }
    }
}
