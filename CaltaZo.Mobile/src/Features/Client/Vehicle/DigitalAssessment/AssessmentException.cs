/*
 * Exception carrying a message plus a flag telling handlers whether the assessment had already
 * completed when the failure arose.
 */
using System;
using System.Runtime.Serialization;

namespace CaltaZo.Mobile.Features.Client.Vehicle.DigitalAssessment
{
    [Serializable]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class AssessmentException : Exception
    {
        public bool AssessmentCompleted { get; }
        public AssessmentException(string message, bool assessmentCompleted)
            : base(message)
        {
            this.AssessmentCompleted = assessmentCompleted;
        }
        /// <summary>
        /// AssessmentCompleted is not read from info here, so deserialized instances report false.
        /// </summary>
        protected AssessmentException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
