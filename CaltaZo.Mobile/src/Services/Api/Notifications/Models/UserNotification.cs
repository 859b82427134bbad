/*
 * Holds one notification, received from the server or built from Braze content cards. It carries a
 * style, platform, key, title and description, optional primary and secondary actions, a
 * background image, item rows, chat-flow settings, a campaign name, a minimum app version and
 * analytics for display.
 */
using CaltaZo.Mobile.Features.ChatFlow;
using CaltaZo.Mobile.Services.Api.Notifications.Enums;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System;
using System.Collections.Generic;
using ChatViewParameters = CaltaZo.Mobile.Features.ChatFlow.ChatViewParameters;

namespace CaltaZo.Mobile.Services.Api.Notifications.Models;

public sealed class UserNotification
{
    public NotificationStyle NotificationStyle { get; set; }

    public NotificationPlatform NotificationPlatform { get; set; }

    /// <summary>
    /// NotificationService finds missed-payment data only on a notification whose key is exactly
    /// "MissedPayments".
    /// </summary>
    public string Key { get; set; }

    public string Title { get; set; }

    public string Description { get; set; }

    public bool NotDismissible { get; set; }

    public NotificationAction PrimaryAction { get; set; }

    public NotificationAction SecondaryAction { get; set; }

    public string BackgroundImage { get; set; }

    public List<NotificationItemRow> NotificationItemRows { get; set; }

    public FlowType FlowType { get; set; }

    public ChatViewParameters ChatViewParameters { get; set; }

    public string CampaignName { get; set; }

    /// <summary>
    /// Stored as a System.Version, so values compare by major, minor, build and revision numbers.
    /// </summary>
    public Version MinimumSupportedAppVersion { get; set; }
    
    public string AnalyticsDisplayEventName { get; set; }

    public Dictionary<string, object> AnalyticsDisplayEventData { get; set; }
}
