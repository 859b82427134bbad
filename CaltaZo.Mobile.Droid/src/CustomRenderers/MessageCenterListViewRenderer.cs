/*
 * Links a message center list to content cards from a card service resolved from the app
 * container. When an element is attached, the list's cards are filled from that service and native
 * item taps are handled here. A tap finds the matching service card by Id and logs a click on it.
 * It then asks for a card refresh, marks the list's own card as read and runs the element's tapped
 * command.
 */
using Android.Content;
using Android.Widget;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Droid.Helpers;
using System.Collections.Generic;
using System.Linq;
using AdapterView = Android.Widget.AdapterView;

namespace CaltaZo.Mobile.Droid.CustomRenderers
{
    public class MessageCenterListViewRenderer : Xamarin.Forms.Platform.Android.ListViewRenderer
    {
        public MessageCenterListViewRenderer(Context context) : base (context)
        {

        }

        protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.ListView> e)
        {
            base.OnElementChanged(e);

            if (Control == null || e.NewElement == null)
            {
                return;
            }

            var messageCenterListView = (MessageCenterListView)e.NewElement;
            messageCenterListView.MessageCenterCards = SetupCards();

            Control.ItemClick += ListViewOnItemClick;
        }

        private void ListViewOnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var brazeCardService = App.AppContainer.Resolve<Services.Braze.IBrazeContentCardService>();
            // If the service's list is not an IList of cards, the as-cast gives null and no click
            // is logged.
            var brazeCards = brazeCardService.GetNewsFeedCards() as IList<Com.Appboy.Models.Cards.Card>;

            var item = ((ListView)sender).GetItemAtPosition(e.Position);
            // GetItemAtPosition returns a Java object, which the Cast helper turns into the shared
            // MessageCenterCard.
            var messageCenterCard = item.Cast<Features.Client.MessageCenter.MessageCenterCard>();

            var brazeCard = brazeCards?.FirstOrDefault(x => x.Id.Equals(messageCenterCard.Id));

            // The steps run in this order: log the click, refresh, mark read, then run the
            // command.
            LogImpressionsAndAnalytics(brazeCard);
            RequestMessageCenterRefresh();
            MarkCardAsRead(messageCenterCard.Id);
            FireTappedCommand(messageCenterCard);
        }

        private void MarkCardAsRead(string messageCenterCardId)
        {
            var messageCenterListView = (MessageCenterListView)Element;

            // The read flag is set on the list's own card found by Id, not on the service card; if
            // no card has that Id, nothing changes.
            var messageCenterCard = messageCenterListView.MessageCenterCards.FirstOrDefault(x => x.Id.Equals(messageCenterCardId));

            if (messageCenterCard != null)
            {
                messageCenterCard.IsRead = true;
            }
        }

        private static void LogImpressionsAndAnalytics(Com.Appboy.Models.Cards.Card brazeCard)
        {
            brazeCard?.LogClick();
        }

        private static void RequestMessageCenterRefresh()
        {
            var brazeService = App.AppContainer.Resolve<Services.Braze.IBrazeService>();
            brazeService.RefreshMessageCenterCards();
        }

        private void FireTappedCommand(Features.Client.MessageCenter.MessageCenterCard messageCenterCard)
        {
            var messageCenterListView = (MessageCenterListView)Element;

            // The command runs only when CanExecute allows it for this card.
            if (messageCenterListView.ItemTappedCommand.CanExecute(messageCenterCard))
            {
                messageCenterListView.ItemTappedCommand.Execute(messageCenterCard);
            }
        }

        private static IEnumerable<Features.Client.MessageCenter.MessageCenterCard> SetupCards()
        {
            var brazeCardService = App.AppContainer.Resolve<Services.Braze.IBrazeContentCardService>();
            return brazeCardService.SetupNewsFeedCards();
        }
    }
}
