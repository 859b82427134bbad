/*
 * Links the analytics id to messaging, refreshes message cards and counts unread messages.
 */
namespace CaltaZo.Mobile.Services.Braze
{
    public interface IBrazeService
    {
        void SetBrazeUser(string analyticsId);

        void RefreshMessageCenterCards();

        int GetUnreadMessagesCount();
    }
}
