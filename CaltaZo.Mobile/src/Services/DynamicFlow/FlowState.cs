/*
 * Lifecycle of a dynamic flow: initialized, started, then complete.
 */
namespace CaltaZo.Mobile.Services.DynamicFlow
{
    public enum FlowState
    {
        Initialized,
        Started,
        Complete,
    }
}
