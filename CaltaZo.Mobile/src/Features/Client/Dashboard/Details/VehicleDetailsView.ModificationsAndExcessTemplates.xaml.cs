/*
 * Builds two item templates in code for this page: one list cell that shows each item as plain
 * text, and one view that shows an excess's cover, type and value above a separator line. Both
 * templates call FindStyle each time an instance is created, so a page resource overrides an
 * application resource with the same key.
 */
using CaltaZo.Mobile.Controls;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details
{
    /// <summary>
    /// Class <c>VehicleDetailsView</c> defines the XAML Code-Behind for the <c>View</c> only.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VehicleDetailsView : ContentPage
    {
        /// <summary>
        /// Prefers the page's own resources, and reads the application dictionary only when the
        /// page has none or lacks the key; either result is cast straight to Style.
        /// </summary>
        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Style)value;

            return (Style)Application.Current.Resources[key];
        }

        /// <summary>
        /// Each item becomes a ViewCell, 30 units high, that holds one left-aligned label.
        /// </summary>
        private DataTemplate CreateItemCellTemplate() => new DataTemplate(() =>
        {
            var label = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                Style = FindStyle("SmallSecondaryDarkerSemiBold"),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // A Binding with no path targets the binding context itself, so the label shows the
            // item itself rather than one of its properties.
            label.SetBinding(Label.TextProperty, new Binding());

            var layout = new StackLayout
            {
                HeightRequest = 30d
            };
            layout.Children.Add(label);

            return new ViewCell
            {
                View = layout
            };
        });

        /// <summary>
        /// Returns a bare view rather than a cell, so it suits containers whose templates produce
        /// views.
        /// </summary>
        private DataTemplate CreateDifferentExcessTemplate() => new DataTemplate(() =>
        {
            var grid = new Grid
            {
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,auto")
            };

            var coverLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                Style = FindStyle("SmallSecondaryDarkerLight"),
                VerticalOptions = LayoutOptions.Center
            };
            // Binds the item's DifferentExcessCover property; the labels below bind
            // DifferentExcessType and DifferentExcessValue.
            coverLabel.SetBinding(Label.TextProperty, "DifferentExcessCover");
            grid.Children.Add(coverLabel);

            var excessLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Orientation = StackOrientation.Vertical
            };
            // Puts type and value in the auto-sized right column, with the type above the value.
            Grid.SetColumn(excessLayout, 1);

            var typeLabel = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Style = FindStyle("SmallSecondaryDarkerLight")
            };
            typeLabel.SetBinding(Label.TextProperty, "DifferentExcessType");
            excessLayout.Children.Add(typeLabel);

            var valueLabel = new CurrencyLabel
            {
                HorizontalOptions = LayoutOptions.End,
                Style = FindStyle("SmallSecondaryDarkerSemiBold")
            };
            valueLabel.SetBinding(Label.TextProperty, "DifferentExcessValue");
            excessLayout.Children.Add(valueLabel);

            grid.Children.Add(excessLayout);

            var separator = new BoxView
            {
                Margin = new Thickness(0d, 10d),
                HeightRequest = 1d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = FindStyle("OUTLineSeparator")
            };

            var root = new StackLayout();
            root.Children.Add(grid);
            root.Children.Add(separator);

            return root;
        });
    }
}
