/*
 * Refit POST to the anoncreate route that returns the create-message response.
 */
using Refit;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Services.Api.Messages
{
    public interface IMessageService
    {
        [Post("/message/anoncreate")]
        Task<CreateMessageResponse> CreateMessage(CreateMessageRequestModel messageRequest);
    }
}
