/*
 * Maps a button ControlColor to a shared Style. It falls back to the SecondaryButtonOutline style
 * when no color is given or when the style mapped to that color resolved to null.
 */
using CaltaZo.Mobile.Helpers.Resources;
using ScreenDriver.Xamarin.Models.Enums;
using System.Collections.Generic;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Helpers
{
    public static class ButtonColorStyleMapper
    {
        public static Style GetStyle(ControlColor? color)
        {
            return !color.HasValue || s_buttonStyles[color.Value] == null
                ? BaseStyleResourceHelper.GetResource<Style>(ControlStyles.SecondaryButtonOutline)
                : s_buttonStyles[color.Value];
        }

        /// <summary>
        /// Filled once, when the class is first used, so each style is fetched from resources at
        /// that moment and never re-read afterwards.
        /// </summary>
        private static readonly Dictionary<ControlColor, Style> s_buttonStyles
            = new Dictionary<ControlColor, Style>
            {
                [ControlColor.Primary] = BaseStyleResourceHelper.GetResource<Style>(ControlStyles.PrimaryButton),
                [ControlColor.PrimaryOutline] = BaseStyleResourceHelper.GetResource<Style>(ControlStyles.PrimaryButtonOutline),
                [ControlColor.Secondary] = BaseStyleResourceHelper.GetResource<Style>(ControlStyles.SecondaryButton),
                [ControlColor.SecondaryOutline] = BaseStyleResourceHelper.GetResource<Style>(ControlStyles.SecondaryButtonOutline)
            };
    }
}
