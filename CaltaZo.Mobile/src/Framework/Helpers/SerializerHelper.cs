using System.IO;
using System.Xml.Serialization;
using CaltaZo.Mobile.Framework.Enums;
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Framework.Helpers
{
    public static class SerializerHelper
    {
        /// <summary>
        /// Reads data in the given format; with None the text itself is returned when TResult is
        /// string, otherwise default. Empty data gives default.
        /// </summary>
        public static TResult DeserializeData<TResult>(SerializerFormatType formatType, string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return default;
            }

            switch (formatType)
            {
                case SerializerFormatType.JSON:
                    return JsonConvert.DeserializeObject<TResult>(data);

                case SerializerFormatType.XML:
                    using (var reader = new StringReader(data))
                    {
                        return (TResult)new XmlSerializer(typeof(TResult)).Deserialize(reader);
                    }

                default:
                    return data is TResult text ? text : default;
            }
        }

        /// <summary>
        /// Writes data in the given format; with None the value's text is returned.
        /// </summary>
        public static string SerializeData<TInput>(SerializerFormatType formatType, TInput data)
        {
            switch (formatType)
            {
                case SerializerFormatType.JSON:
                    return JsonConvert.SerializeObject(data);

                case SerializerFormatType.XML:
                    using (var writer = new Writers.Utf8StringWriter())
                    {
                        new XmlSerializer(typeof(TInput)).Serialize(writer, data);
                        return writer.ToString();
                    }

                default:
                    return data?.ToString();
            }
        }
    }
}
