/*
 * Places where a badge can sit relative to the content it decorates.
 */
namespace CaltaZo.Mobile.Controls.BadgeView
{
    public enum BadgePosition
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        CenterRight,
        ChatBubbleContent
    }
}
