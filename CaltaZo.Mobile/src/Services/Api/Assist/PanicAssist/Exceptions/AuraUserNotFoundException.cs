/*
 * Defines an exception type that adds no data of its own and passes everything to the base
 * Exception.
 */
using System;
using System.Runtime.Serialization;

namespace CaltaZo.Mobile.Services.Api.Assist.PanicAssist.Exceptions;
[Serializable]
public class AuraUserNotFoundException : Exception
{
    public AuraUserNotFoundException()
    {
    }

    public AuraUserNotFoundException(string message) : base(message)
    {
    }

    /// <summary>
    /// Used during deserialization, so the base Exception can restore its message and other state.
    /// </summary>
    protected AuraUserNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}
