namespace CaltaZo.Mobile.Helpers
{
    /// <summary>
    /// Contains all constant values that has anything to do with the feedback message displayed on the feedback page.
    /// </summary>
    public static class FeedbackMessages
    {
        /// <summary>
        /// Most of these are plain display text; RESCUE_CASE_OPEN and POLICY_LOCKED hold composite
        /// format placeholders and must go through string.Format.
        /// </summary>
        public const string CALL_US_ON = "Please call us on:";
        public const string ASSIST_ERROR_TITLE = "Your request could not be completed";
        public const string GENERIC_ERROR_MESSAGE = "Your request could not be completed. Please try again.";

        //Error messages
        public const string NO_LOCATION_ERROR = "In order to use this feature, please enable your location services.";

        //Error feedback
        public const string DEFAULT_NO_LOCATION_PROMPT_ERROR = "In order to use SmartDrive or Panic Assistance, please set your device location services to 'Always allow' for the CaltaZo app.";
        /// <summary>
        /// The DEFAULT and SMART_DRIVE prompt pairs differ only in that the SmartDrive text also
        /// names motion data access.
        /// </summary>
        public const string DEFAULT_NO_LOCATION_PROMPT_HEADING = "We were unable to access your background location";

        public const string SMART_DRIVE_NO_LOCATION_PROMPT_ERROR = "In order to use SmartDrive or Panic Assistance, please set your device location and motion data services to ‘Always allow’ for the CaltaZo app.";
        public const string SMART_DRIVE_NO_LOCATION_PROMPT_HEADING = "We were unable to access your background location and motion & fitness activity";

        public const string LIMIT_REACHED = "We are unable to assist you as you limit as been reached.";
        /// <summary>
        /// Takes two arguments, the assistance kind and a case number: string.Format with
        /// "roadside" and "12345" gives "A request for roadside assistance has already been sent
        /// with case number 12345, ...".
        /// </summary>
        public const string RESCUE_CASE_OPEN = "A request for {0} assistance has already been sent with case number {1}, we will contact you shortly. Alternatively click on 'Call us' below.";

        /// <summary>
        /// Takes one argument, the reference number, which replaces {0} before the final full stop.
        /// </summary>
        public const string POLICY_LOCKED = "Your policy is being worked on and a claim cannot be loaded now. An CaltaZo consultant will contact you shortly. Your reference number is: {0}.";

        /// <summary>
        /// The camera and storage pairs differ only in their headings; both messages share the same
        /// text.
        /// </summary>
        public const string CAMERA_PERMISSION_HEADING = "We were unable to access your device's camera.";
        public const string CAMERA_PERMISSION_MESSAGE = "To use this feature, please grant the permission from your device settings.";

        public const string STORAGE_PERMISSION_HEADING = "We were unable to access your device's storage.";
        public const string STORAGE_PERMISSION_MESSAGE = "To use this feature, please grant the permission from your device settings.";
    }
}
