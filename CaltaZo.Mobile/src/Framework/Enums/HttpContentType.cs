/*
 * Kinds of HTTP request body: form-url-encoded, JSON or plain string.
 */
using System;

namespace CaltaZo.Mobile.Framework.Enums
{
    public enum HttpContentType
    {
        FormUrlEncoded,
        Json,
        String
    }
}
