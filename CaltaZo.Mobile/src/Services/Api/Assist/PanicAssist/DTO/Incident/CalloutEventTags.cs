/*
 * Named collection of CalloutEventTag, used as CalloutEvent's tag list.
 */
namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.DTO.Incident
{
    public class CalloutEventTags : System.Collections.ObjectModel.Collection<CalloutEventTag>
    {
    }
}
