/*
 * String keys for tooltip navigation parameters; each constant's value is spelled the same as its
 * own name, so the key and member name match.
 */
namespace CaltaZo.Mobile.Framework.Keys.NavigationParameterKeys
{
    public struct ToolTip
    {
        public const string PageTitle = "PageTitle";
        public const string Heading = "Heading";
        public const string Message = "Message";
        public const string ContinueButtonText = "ContinueButtonText";
        public const string Icon = "Icon";
        public const string IsUnicode = "IsUnicode";
    }
}
