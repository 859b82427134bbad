/*
 * Turns content cards into message center cards and dashboard notifications, while
 * GetNewsFeedCards returns the cards as an untyped object.
 */
using System.Collections.Generic;
using CaltaZo.Mobile.Features.Client.MessageCenter;
using CaltaZo.Mobile.Services.Api.Notifications.Models;

namespace CaltaZo.Mobile.Services.Braze
{
    public interface IBrazeContentCardService
    {
        object GetNewsFeedCards();

        IEnumerable<MessageCenterCard> SetupNewsFeedCards();
        
        IEnumerable<UserNotification> SetupDashboardDynamicCards();
    }
}
