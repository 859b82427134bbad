/*
 * Gives ProductCard a DataTemplate that builds a PersonalRisk view centered vertically and
 * expanding into spare space.
 */
using CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.RiskItems;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.ProductHeaders
{
    public partial class ProductCard : Grid
    {
        /// <summary>
        /// The getter builds a new DataTemplate on every access, and each use of it creates a
        /// separate PersonalRisk view.
        /// </summary>
        static DataTemplate PersonalRiskTemplate => new DataTemplate(() => new PersonalRisk
        {
            VerticalOptions = LayoutOptions.CenterAndExpand
        });
    }
}
