/*
 * Holds icon constants for menus and tabs: eight single-character strings and two image file
 * names.
 */
namespace CaltaZo.Mobile.Features.Client
{
    public static class MenuIcons
    {
        public static readonly string GetAQuote = "\ue900";
        public static readonly string OutAndAbout = "\ue901";
        public static readonly string MyPolicy = "\ue902";
        public static readonly string UserProfile = "\ue903";
        public static readonly string Referral = "\ue904";
        public static readonly string RequestAChange = "\ue905";
        public static readonly string RequestADocument = "\ue906";
        public static readonly string SubmitAClaim = "\ue907";
        /// <summary>
        /// HomeView and HomeViewModel both assign this pair as the SmartDrive tab's selected and
        /// unselected images.
        /// </summary>
        public const string SmartDrive = "icon_smartdrive_selected.png";
        public const string SmartDriveOutlined = "icon_smartdrive_unselected.png";
    }
}
