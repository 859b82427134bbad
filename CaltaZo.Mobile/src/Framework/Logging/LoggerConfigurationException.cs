/*
 * Defines the exception thrown when the App Center sink extension gets a null configuration, with
 * the usual constructors and serialization support.
 */
using System;

namespace CaltaZo.Mobile.Framework.Logging
{
    /// <summary>
    /// Deriving from NullReferenceException means handlers catching NullReferenceException also
    /// catch this.
    /// </summary>
    [Serializable]
    public class LoggerConfigurationException : NullReferenceException
    {
        public LoggerConfigurationException() { }
        public LoggerConfigurationException(string message) : base(message) { }
        public LoggerConfigurationException(string message, Exception inner) : base(message, inner) { }
        protected LoggerConfigurationException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : base(info, context) { }


        /// <summary>
        /// A null info is rejected with an ArgumentException before the base class writes its
        /// fields.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentException(nameof(info));
            }
            base.GetObjectData(info, context);
        }
    }
}
