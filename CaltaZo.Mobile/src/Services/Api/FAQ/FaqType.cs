/*
 * FAQ categories numbered from 1, so 0 matches no member.
 */
namespace CaltaZo.Mobile.Services.Api.FAQ
{
    public enum FaqType
    {
        Claim = 1,
        PanicAssist
    }
}
