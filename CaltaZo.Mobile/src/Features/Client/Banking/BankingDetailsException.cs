/*
 * Exception that carries a service ReturnMessage alongside its normal message. Both constructors
 * accept the ReturnMessage as optional. Serialization writes the value and restores it under one
 * shared key.
 */
using System;
using System.Runtime.Serialization;

namespace CaltaZo.Mobile.Features.Client.Banking
{
    [Serializable]
    public class BankingDetailsException : Exception
    {
        public string ReturnMessage { get; }

        public BankingDetailsException(string message, string returnMessage = null)
            : base(message)
        {
            ReturnMessage = returnMessage;
        }

        public BankingDetailsException(string message, Exception innerException, string returnMessage = null)
            : base(message, innerException)
        {
            ReturnMessage = returnMessage;
        }

        protected BankingDetailsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // This key must match the one written in GetObjectData, or deserializing the exception
            // fails to restore ReturnMessage.
            ReturnMessage = info.GetString("ReturnMessage");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null) throw new ArgumentException(nameof(info));
            info.AddValue("ReturnMessage", ReturnMessage);
            base.GetObjectData(info, context);
        }
    }
}
