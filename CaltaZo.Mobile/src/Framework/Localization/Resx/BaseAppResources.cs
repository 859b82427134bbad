namespace CaltaZo.Mobile.Framework.Localization.Resx
{
    /// <summary>
    /// Shared texts: the fallback error message and the policy-number prefixes of South African
    /// ("OT") and Namibian ("ON") policies.
    /// </summary>
    public static class BaseAppResources
    {
        public static string MessageFatalError => "Something went wrong on our system. Please try again later.";

        public static string SAPolicyCode => "OT";

        public static string NamPolicyCode => "ON";
    }
}
