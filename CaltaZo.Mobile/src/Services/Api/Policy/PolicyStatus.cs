/*
 * States of a policy. New is 0, so an unset value reads as New.
 */
namespace CaltaZo.Mobile.Services.Api.Policy
{
    public enum PolicyStatus
    {
        New,
        Pending,
        Paid,
        Cancelled,
        Failed
    }
}
