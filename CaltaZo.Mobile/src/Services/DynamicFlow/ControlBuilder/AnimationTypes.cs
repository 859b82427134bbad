/*
 * Asset file names and size constants for the logo and typing animations: a larger 90-by-90 logo
 * size alongside the standard 70-by-70, a 35-by-20 typing size, and a TypingTime of 2000.
 */
namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder
{
    public static class AnimationTypes
    {
        public static readonly string OUTLogo = "logo.json";
        public static readonly int OUTLogoWidth = 70;
        public static readonly int OUTLogoHeight = 70;
        public static readonly int OUTLogoWidthLarger = 90;
        public static readonly int OUTLogoHeightLarger = 90;

        public static readonly string Typing = "typing.json";
        public static readonly int TypingHeight = 20;
        public static readonly int TypingWidth = 35;
        public static readonly int TypingTime = 2000;
    }
}
