/*
 * Converts between density-independent and screen pixels using the display density, and writes log
 * messages to the console.
 */
using System;
using Android.Content;
using Android.Content.Res;

namespace CaltaZo.Mobile.Droid.Helpers
{
    public static class AndroidUtils
    {
        /// <summary>
        /// Adds 0.5 before truncating to round: 10 dp at density 2.75 gives 27.5 + 0.5, returned as
        /// 28.
        /// </summary>
        public static float ConvertDpToPixels(this Context context, float dp)
        {
            var resources = context.Resources;
            float ratio = resources.DisplayMetrics.Density;

            return (int)(dp * ratio + 0.5f);
        }
        /// <summary>
        /// Truncates instead of rounding: 100 px at density 2.75 is 36.36, returned as 36.
        /// </summary>
        public static float ConvertPixelsToDp(this Context context, float pixels)
        {
            var resources = context.Resources;
            var dp = (int)(pixels / resources.DisplayMetrics.Density);

            return dp;
        }
        public static void Log(string message)
        {
            Console.WriteLine(message);
        }
    }
}
