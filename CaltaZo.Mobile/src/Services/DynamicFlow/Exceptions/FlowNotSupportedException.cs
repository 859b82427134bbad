using System;
using Newtonsoft.Json;

namespace CaltaZo.Mobile.Services.DynamicFlow.Exceptions
{
    /// <summary>
    /// A flow definition this version of the app cannot read.
    /// </summary>
    public class FlowNotSupportedException : Exception
    {
        public FlowNotSupportedException(string message)
            : base(message)
        {
        }

        public FlowNotSupportedException(string message, JsonSerializationException innerException)
            : base(message, innerException)
        {
        }
    }
}
