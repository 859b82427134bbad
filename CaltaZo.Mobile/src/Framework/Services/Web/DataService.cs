/*
 * Base helper for API services. It runs Json.NET serialisation in tasks and forwards sends to one
 * HttpDataServiceClient, which is created lazily on first use.
 */
using Newtonsoft.Json;
using CaltaZo.Mobile.Framework.Enums;
using CaltaZo.Mobile.Framework.Services.Web;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace CaltaZo.Mobile.Framework.Services.Web
{
    public class DataService
    {
        private HttpDataServiceClient _httpClientProvider;

        protected HttpDataServiceClient HttpClientProvider
        {
            // Created on first access and reused by every later call on this instance.
            get { return _httpClientProvider ?? (_httpClientProvider = new HttpDataServiceClient()); }
        }

        public Task<T> DeserializeJsonAsync<T>(string value)
        {
            // Runs the deserialisation as a separate task via Task.Factory.StartNew; Json.NET
            // exceptions surface when the returned task is awaited.
            return Task.Factory.StartNew(() =>
            {
                return JsonConvert.DeserializeObject<T>(value);
            });
        }

        public Task<string> SerializeJsonAsync(object value)
        {
            return Task.Factory.StartNew(() =>
            {
                return JsonConvert.SerializeObject(value);
            });
        }

        public async Task<HttpResponseMessage> SendAsync<TInput>(
                    string url,
                    HttpMethod method,
                    TInput httpContent = null,
                    HttpContentType contentType = HttpContentType.FormUrlEncoded,
                    IDictionary<string, string> requestHeaders = null)
                    where TInput : class
        {
            HttpResponseMessage result;

            // Null content selects the overload without a body. Otherwise the object is always
            // serialised as JSON, while contentType (FormUrlEncoded by default) and headers pass
            // through.
            if (httpContent == null)
            {
                result = await HttpClientProvider.SendAsync(url, method, requestHeaders);
            }
            else
            {
                result = await HttpClientProvider.SendAsync<TInput>(url, method, httpContent, contentType, SerializerFormatType.JSON, requestHeaders);
            }

            return result;
        }
    }
}
