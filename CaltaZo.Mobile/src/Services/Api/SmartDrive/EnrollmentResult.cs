/*
 * Enroll call outcome; a false Success makes EnrollSmartDriveAsync throw with Message.
 */
namespace CaltaZo.Mobile.Services.Api.SmartDrive
{
    public class EnrollmentResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
