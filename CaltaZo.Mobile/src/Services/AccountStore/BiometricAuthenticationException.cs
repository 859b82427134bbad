/*
 * Defines the exception raised when biometric authentication fails. It can carry a numeric status
 * code and a biometry status string, which callers set after construction, and an availability
 * reason, which only the constructors that take a reason set.
 */
using System;
using System.Runtime.Serialization;

namespace CaltaZo.Mobile.Services.AccountStore
{
    [Serializable]
    public sealed class BiometricAuthenticationException : Exception
    {
        public int StatusCode { get; set; }
        public string BiometryStatus { get; set; }
        /// <summary>
        /// Stays Unknown unless a constructor that takes a reason is used, because the private
        /// setter blocks later changes.
        /// </summary>
        public BiometricAvailabilityStatus Reason { get; private set; } = BiometricAvailabilityStatus.Unknown;

        public BiometricAuthenticationException()
        {
        }

        public BiometricAuthenticationException(string message)
            : base(message)
        {
        }

        public BiometricAuthenticationException(string message, BiometricAvailabilityStatus reason)
            : base(message)
        {
            this.Reason = reason;
        }

        public BiometricAuthenticationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public BiometricAuthenticationException(string message, Exception innerException, BiometricAvailabilityStatus reason)
            : base(message, innerException)
        {
            this.Reason = reason;
        }

        /// <summary>
        /// Private because the class is sealed; the runtime calls it when deserializing.
        /// </summary>
        private BiometricAuthenticationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
