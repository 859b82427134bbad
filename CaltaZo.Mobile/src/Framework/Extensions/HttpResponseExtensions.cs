using CaltaZo.Mobile.Framework.Helpers;
using System.Net.Http;
using System.Threading.Tasks;
using CaltaZo.Mobile.Framework.Enums;

namespace CaltaZo.Mobile.Framework.Extensions
{
    /// <summary>
    /// Contains all the extension methods to the <c>HttpResponseMessage</c>
    /// </summary>
    public static class HttpResponseExtensions
    {
        /// <summary>
        /// Returns the string representation of the <c>responseMessage</c>
        /// </summary>
        public static async Task<string> GetStringResponseAsync(this HttpResponseMessage httpResponseMessage)
        {
            return await httpResponseMessage.Content.ReadAsStringAsync();
        }

        /// <summary>
        /// Returns the string representation of the <c>responseMessage</c>
        /// </summary>
        public static async Task<string> GetStringResponseAsync(this Task<HttpResponseMessage> httpResponseMessage)
        {
            // Awaits the request first, then reads its content through the overload above.
            return await (await httpResponseMessage).GetStringResponseAsync();
        }

        /// <summary>
        /// Processes a response message by validating it and returning the data.
        /// </summary>
        public static async Task<TResult> ProcessResponse<TResult>(this HttpResponseMessage responseMessage, SerializerFormatType outputFormat) where TResult : class
        {
            // A null message yields null instead of throwing; the class constraint on TResult
            // makes that return possible.
            if (responseMessage == null)
                return null;

            // The body is read before any status check because the empty-body test below needs it.
            var stringResponse = await responseMessage.Content.ReadAsStringAsync();

            // Only a 200 OK with an empty body returns null. Any other status is deserialized from
            // its body, error statuses included, even when that body is empty.
            if (responseMessage.IsSuccessStatusCode && responseMessage.StatusCode == System.Net.HttpStatusCode.OK && string.IsNullOrEmpty(stringResponse))
                return null;

            return SerializerHelper.DeserializeData<TResult>(outputFormat, stringResponse);
        }

        /// <summary>
        /// Processes a response message by validating it and returning the data.
        /// </summary>
        public static async Task<TResult> ProcessResponse<TResult>(this Task<HttpResponseMessage> responseMessage, SerializerFormatType outputFormat) where TResult : class
        {
            // Awaits the request first, then applies the same null, empty-body and deserialize
            // rules as the overload above.
            return await (await responseMessage).ProcessResponse<TResult>(outputFormat);
        }
    }
}
