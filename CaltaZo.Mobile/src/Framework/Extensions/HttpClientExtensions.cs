using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CaltaZo.Mobile.Framework.Enums;
using CaltaZo.Mobile.Framework.Helpers;

namespace CaltaZo.Mobile.Framework.Extensions
{
    /// <summary>
    /// Send helpers for HttpDataServiceClient: the body is written as the content type says and the
    /// result is read in the given format (see ProcessResponse).
    /// </summary>
    public static class HttpClientExtensions
    {
        public static Task<HttpResponseMessage> SendAsyncEx(this HttpClient httpClient, string requestUri, HttpMethod method, CancellationToken? token = null,
            IDictionary<string, string> requestHeaders = null)
        {
            return httpClient.SendAsync(WithHeaders(new HttpRequestMessage(method, requestUri), requestHeaders), token ?? CancellationToken.None);
        }

        public static Task<HttpResponseMessage> SendAsyncEx<TInput>(this HttpClient httpClient, string requestUri, HttpMethod method, TInput inputObject,
            HttpContentType contentType, SerializerFormatType serializerFormat, CancellationToken? token = null, IDictionary<string, string> requestHeaders = null)
            where TInput : class
        {
            var request = new HttpRequestMessage(method, requestUri)
            {
                Content = CreateContent(inputObject, contentType, serializerFormat)
            };

            return httpClient.SendAsync(WithHeaders(request, requestHeaders), token ?? CancellationToken.None);
        }

        public static async Task<TResult> SendAsyncEx<TResult>(this HttpClient httpClient, string requestUri, HttpMethod method, SerializerFormatType outputFormat, CancellationToken? token = null,
            IDictionary<string, string> requestHeaders = null)
            where TResult : class
        {
            return await (await httpClient.SendAsyncEx(requestUri, method, token, requestHeaders)).ProcessResponse<TResult>(outputFormat);
        }

        public static async Task<TResult> SendAsyncEx<TInput, TResult>(this HttpClient httpClient, string requestUri, HttpMethod method, TInput inputObject,
            HttpContentType contentType, SerializerFormatType serializerFormat, CancellationToken? token = null, IDictionary<string, string> requestHeaders = null)
            where TInput : class
            where TResult : class
        {
            return await (await httpClient.SendAsyncEx(requestUri, method, inputObject, contentType, serializerFormat, token, requestHeaders)).ProcessResponse<TResult>(serializerFormat);
        }

        /// <summary>
        /// The headers go on this request alone, not on the shared client's defaults.
        /// </summary>
        private static HttpRequestMessage WithHeaders(HttpRequestMessage request, IDictionary<string, string> requestHeaders)
        {
            foreach (var item in requestHeaders ?? new Dictionary<string, string>())
            {
                request.Headers.Add(item.Key, item.Value);
            }

            return request;
        }

        private static HttpContent CreateContent<TInput>(TInput inputObject, HttpContentType contentType, SerializerFormatType serializerFormat)
        {
            if (inputObject == null)
            {
                return null;
            }

            switch (contentType)
            {
                case HttpContentType.FormUrlEncoded:
                    return new FormUrlEncodedContent(ToFormFields(inputObject));

                case HttpContentType.Json:
                    return new StringContent(SerializerHelper.SerializeData(SerializerFormatType.JSON, inputObject), Encoding.UTF8, "application/json");

                default:
                    var mediaType = serializerFormat == SerializerFormatType.XML ? "application/xml"
                        : serializerFormat == SerializerFormatType.JSON ? "application/json" : "text/plain";
                    return new StringContent(SerializerHelper.SerializeData(serializerFormat, inputObject), Encoding.UTF8, mediaType);
            }
        }

        /// <summary>
        /// A dictionary is sent as it is; any other object as its readable public properties.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, string>> ToFormFields(object inputObject)
        {
            if (inputObject is IDictionary<string, string> fields)
            {
                return fields;
            }

            var result = new List<KeyValuePair<string, string>>();
            foreach (var property in inputObject.GetType().GetRuntimeProperties())
            {
                if (property.GetMethod != null && property.GetMethod.IsPublic && property.GetIndexParameters().Length == 0)
                {
                    result.Add(new KeyValuePair<string, string>(property.Name, Convert.ToString(property.GetValue(inputObject))));
                }
            }

            return result;
        }
    }
}
