/*
 * Upload state of an assessment section; values are powers of two, so states combine bitwise.
 */
using System;

namespace CaltaZo.Mobile.Services.Vehicle.DigitalAssessment
{
    [Flags]
    public enum SectionStatus
    {
        NotStarted = 1,
        InProgress = 2,
        ReadyForUpload = 4,
        UploadInProgress = 8,
        UploadErrored = 16,
        UploadSuccessful = 32,
    }
}
