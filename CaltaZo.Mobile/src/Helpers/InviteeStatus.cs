
/*
 * Invitee states stored as long, numbered 1 to 5; the default, 0, matches none.
 */
namespace CaltaZo.Mobile.Helpers
{
    public enum InviteeStatus : long
    {
        Created = 1, Sent = 2, Resent = 3, Accepted = 4, InviteeRemoved = 5
    }
}
