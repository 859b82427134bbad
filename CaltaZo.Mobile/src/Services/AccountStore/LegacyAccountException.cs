/*
 * Defines a plain exception for legacy account failures, with the standard message,
 * inner-exception and serialization constructors and no extra state.
 */
using System;
using System.Runtime.Serialization;

namespace CaltaZo.Mobile.Services.AccountStore
{
    [Serializable]
    public sealed class LegacyAccountException : Exception
    {
        public LegacyAccountException()
        {
        }

        public LegacyAccountException(string message)
            : base(message)
        {
        }

        public LegacyAccountException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Private because the class is sealed; the runtime calls it when deserializing.
        /// </summary>
        private LegacyAccountException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
