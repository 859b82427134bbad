/*
 * A central table of resource keys and layout sizes for the flow control builders. The strings are
 * keys that controls look up in the base style resource dictionary, not the style values
 * themselves. Renaming one here means the matching resource key must change too. The numbers are
 * sizes and spacings in Xamarin.Forms layout units.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder
{
    public static class ControlStyles
    {
        public static readonly string LabelBaseStyle = "SmallTertiaryLight";
        public static readonly string IntroBlockHeadingStyle = "LargeWhiteBold";
        public static readonly int EditorHeight = 120;
        public static readonly string ContactCardEmphasizedField = "FlowSummaryVerySmallGrey";
        public static readonly string ContactCardField = "MicroSecondaryDarkerLight";

        /// <summary>
        /// Row height for each of the contact card's three grid rows; ContactCardIconFieldWidth
        /// below is the width of that grid's icon column.
        /// </summary>
        public static readonly int ContactCardFieldHeight = 30;
        public static readonly int ContactCardIconFieldWidth = 25;

        public static readonly string IconStyle = "OUTLegacyIconLabel";

        public static readonly string PrimaryButton = "OUTPrimaryButtonGreenGradient";
        public static readonly string PrimaryButtonOutline = "PrimaryButtonOutline";

        public static readonly string SecondaryButton = "SecondaryButton";
        public static readonly string SecondaryButtonOutline = "SecondaryButtonOutline";

        /// <summary>
        /// Thickness takes left, top, right, bottom, so buttons get 20 units of horizontal padding
        /// and none vertically.
        /// </summary>
        public static readonly Thickness ButtonPadding = new Thickness(20, 0, 20, 0);
        public static readonly string LinkTextStyle = "NanoSecondary";
        public static readonly double MainLayoutSpacing = 6;

        public static readonly string JumboLabel = "JumboSecondaryDarkerExtraBold";
        public static readonly string SubHeadingLabel = "MediumTertiaryDarkLight";
        public static readonly string TertiaryLight = "TertiaryLight";
        public static readonly string IntroCardDarkGreen = "PrimaryDark";
        public static readonly string IntroCardLightGreen = "Primary";

        public static readonly string SummaryCardTitleColor = "Primary";
        public static readonly string SummaryCardHeaderColor = "SecondaryDarker";
    }
}
