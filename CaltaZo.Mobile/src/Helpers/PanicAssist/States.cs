/*
 * Callout status names as string constants. The values mix lowercase words with title-case phrases
 * that contain spaces, so any case-sensitive comparison must match the exact text.
 */
namespace CaltaZo.Mobile.Helpers.PanicAssist
{
    public static class States
    {
        public const string Created = "created";
        public const string ResponderDispatched = "Responder Dispatched";
        public const string ResponderArrived = "Responder Arrived";
        public const string ResponderCancelled = "Responder Cancelled";
        public const string ResponderCompleted = "Responder Completed";
        public const string Closed = "closed";
    }
}
