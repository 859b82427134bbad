/*
 * Emits a JavaScript statement that copies the navigation source into browser sessionStorage,
 * encoding the value so quotes cannot end the string literal.
 */
using System.Text;
using System.Web;

namespace CaltaZo.Mobile.Services.Analytics
{
    public static class CombinedAnalyticsServiceExtensions
    {
        public static void SetNavigationSourceOnSessionStorage(this CombinedAnalyticsService analyticsService, StringBuilder builder)
        {
            builder.Append(@"window.sessionStorage.setItem('NavigationSource', '" + HttpUtility.JavaScriptStringEncode(analyticsService.NavigationSource) + @"');");
        }
    }
}
