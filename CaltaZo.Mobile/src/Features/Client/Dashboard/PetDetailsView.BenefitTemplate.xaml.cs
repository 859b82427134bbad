/*
 * Builds, in code, the item template for a page's benefit list, with a grid of six auto-height
 * rows per item. Every style, colour and converter is found by key through FindResource, which
 * looks in the page's resources and then in the application's. Row 1 holds two pairs of
 * alternative cells, and row 3 holds a third pair. Each pair shares one grid cell and binds
 * visibility on the same item property through an empty and a not-empty converter, so what shows
 * depends on whether the value is present. CreateCellStack gives each alternative cell the same
 * zero-spacing background and visibility binding.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard
{
    public partial class PetDetailsView : ContentPage
    {

        /// <summary>
        /// Resolves a resource by key, preferring the page's own dictionary so that a page-level
        /// entry overrides an application-wide entry with the same key. The cast is unchecked, so a
        /// resource of another type fails at the cast rather than returning a default.
        /// </summary>
        private T FindResource<T>(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (T)value;
            }

            // The application dictionary is read through its indexer with no check, so a key found
            // in neither dictionary fails here instead of yielding a fallback.
            return (T)Application.Current.Resources[key];
        }

        private DataTemplate CreateBenefitTemplate()
        {
            // The factory runs once for each cell the list creates, so every resource lookup below
            // is repeated per item and each item gets its own controls.
            return new DataTemplate(() =>
            {
                var pageBackground = FindResource<Color>("PageBackground");

                var grid = new DisplayGrid
                {
                    Padding = new Thickness(15, 15, 15, 0),
                    BackgroundColor = pageBackground,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // Six rows: 0 header, 1 balances, 2 separator, 3 excess, 4 footer, 5 bottom line.
                // Auto height makes each row fit its visible content.
                for (var row = 0; row < 6; row++)
                {
                    grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                }

                // Title with tooltip icon
                var header = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Orientation = StackOrientation.Horizontal
                };
                // The header spans both columns so the title and icon can use the full width.
                Grid.SetColumnSpan(header, 2);

                var titleLabel = new Label
                {
                    Style = FindResource<Style>("OUTRegularDetailDarkPurple")
                };
                // Shows the item's Title after the converter found under this key, with the given
                // parameter passed through unchanged.
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title",
                    converter: FindResource<IValueConverter>("TextToTitleCaseConverter"),
                    converterParameter: "OUT"));
                header.Children.Add(titleLabel);

                var infoImage = new Image
                {
                    Source = "icon_info_green",
                    VerticalOptions = LayoutOptions.Center
                };
                // The command comes from PetDetails' binding context, which is the page-level
                // source, not from the list item. The parameter still binds to the item's Code, so
                // the command learns which benefit was tapped.
                var tooltipTap = new TapGestureRecognizer();
                tooltipTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.ShowTooltipCommand", source: PetDetails));
                tooltipTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Code"));
                infoImage.GestureRecognizers.Add(tooltipTap);
                header.Children.Add(infoImage);
                grid.Children.Add(header);

                // Annual balance against annual total
                var annualBalanceStack = CreateCellStack(pageBackground, "AvailableAnnualBalance", "IsNotEmptyStringConverter");
                // This cell and totalStack share row 1, column 0, and their visibility binds
                // AvailableAnnualBalance through opposite converters, so the pair depends on those
                // converters giving opposite results for every value.
                Grid.SetRow(annualBalanceStack, 1);
                Grid.SetColumn(annualBalanceStack, 0);

                var annualLimitTypeLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Style = FindResource<Style>("NanoTertiaryDark"),
                    VerticalOptions = LayoutOptions.Center
                };
                annualLimitTypeLabel.SetBinding(Label.TextProperty, new Binding("LimitType"));
                annualBalanceStack.Children.Add(annualLimitTypeLabel);

                var annualAmountsStack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(annualAmountsStack, 1);

                var annualBalanceLabel = new CurrencyLabel
                {
                    Style = FindResource<Style>("OUTMicroDetailGreenBold")
                };
                // The balance and the total read separate item properties through the same
                // decimal-to-currency converter.
                annualBalanceLabel.SetBinding(Label.TextProperty, new Binding("AvailableAnnualBalance",
                    converter: FindResource<IValueConverter>("DecimalToCurrencyStringConverter")));
                annualAmountsStack.Children.Add(annualBalanceLabel);

                var annualOfLabel = new Label
                {
                    Style = FindResource<Style>("OUTMicroDetailVeryDarkPurple"),
                    Text = "of"
                };
                annualAmountsStack.Children.Add(annualOfLabel);

                var annualTotalLabel = new CurrencyLabel
                {
                    Style = FindResource<Style>("OUTMicroDetailVeryDarkPurple")
                };
                annualTotalLabel.SetBinding(Label.TextProperty, new Binding("AvailableAnnualTotal",
                    converter: FindResource<IValueConverter>("DecimalToCurrencyStringConverter")));
                annualAmountsStack.Children.Add(annualTotalLabel);

                annualBalanceStack.Children.Add(annualAmountsStack);
                grid.Children.Add(annualBalanceStack);

                // Total only, when there is no annual balance
                var totalStack = CreateCellStack(pageBackground, "AvailableAnnualBalance", "IsEmptyStringConverter");
                Grid.SetRow(totalStack, 1);
                Grid.SetColumn(totalStack, 0);

                var totalLimitTypeLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Style = FindResource<Style>("NanoTertiaryDark"),
                    VerticalOptions = LayoutOptions.Center
                };
                totalLimitTypeLabel.SetBinding(Label.TextProperty, new Binding("LimitType"));
                totalStack.Children.Add(totalLimitTypeLabel);

                var totalLabel = new CurrencyLabel
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Style = FindResource<Style>("OUTMicroDetailGreenBold"),
                    VerticalOptions = LayoutOptions.Center
                };
                totalLabel.SetBinding(Label.TextProperty, new Binding("AvailableTotal",
                    converter: FindResource<IValueConverter>("DecimalToCurrencyStringConverter")));
                totalStack.Children.Add(totalLabel);

                grid.Children.Add(totalStack);

                // Number of claims balance against total
                var claimsStack = CreateCellStack(pageBackground, "NumberOfClaimsBalance", "IsNotEmptyStringConverter");
                Grid.SetRow(claimsStack, 1);
                Grid.SetColumn(claimsStack, 1);

                var claimsInnerStack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var claimsHeadingLabel = new Label
                {
                    Style = FindResource<Style>("NanoTertiaryDark"),
                    Text = "Available number of claims"
                };
                claimsInnerStack.Children.Add(claimsHeadingLabel);

                var claimsAmountsStack = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Center
                };

                var claimsBalanceLabel = new Label
                {
                    Style = FindResource<Style>("OUTMicroDetailGreenBold")
                };
                // The claim counts bind without a converter, so they show as the item's values are
                // converted to text by the binding.
                claimsBalanceLabel.SetBinding(Label.TextProperty, new Binding("NumberOfClaimsBalance"));
                claimsAmountsStack.Children.Add(claimsBalanceLabel);

                var claimsOfLabel = new Label
                {
                    Style = FindResource<Style>("OUTMicroDetailVeryDarkPurpleBold"),
                    Text = "of"
                };
                claimsAmountsStack.Children.Add(claimsOfLabel);

                var claimsTotalLabel = new Label
                {
                    Style = FindResource<Style>("OUTMicroDetailVeryDarkPurpleBold")
                };
                claimsTotalLabel.SetBinding(Label.TextProperty, new Binding("NumberOfClaimsTotal"));
                claimsAmountsStack.Children.Add(claimsTotalLabel);

                claimsInnerStack.Children.Add(claimsAmountsStack);
                claimsStack.Children.Add(claimsInnerStack);
                grid.Children.Add(claimsStack);

                // Unlimited claims
                var unlimitedClaimsStack = CreateCellStack(pageBackground, "NumberOfClaimsBalance", "IsEmptyStringConverter");
                Grid.SetRow(unlimitedClaimsStack, 1);
                Grid.SetColumn(unlimitedClaimsStack, 1);

                var unlimitedClaimsField = new DisplayField();
                unlimitedClaimsField.SetValue(DisplayField.HeadingProperty, "Available number of claims");
                unlimitedClaimsField.SetValue(DisplayField.TextProperty, "Unlimited");
                unlimitedClaimsStack.Children.Add(unlimitedClaimsField);

                grid.Children.Add(unlimitedClaimsStack);

                var separator = new BoxView();
                // Row 2 holds an unstyled separator across both columns between the balances and
                // the excess.
                Grid.SetRow(separator, 2);
                Grid.SetColumnSpan(separator, 2);
                grid.Children.Add(separator);

                // Excess
                var excessStack = CreateCellStack(pageBackground, "Excess", "IsNotEmptyStringConverter");
                Grid.SetRow(excessStack, 3);
                Grid.SetColumn(excessStack, 0);

                var excessHeadingLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Style = FindResource<Style>("NanoTertiaryDark"),
                    Text = "Excess",
                    VerticalOptions = LayoutOptions.Center
                };
                excessStack.Children.Add(excessHeadingLabel);

                var excessLabel = new CurrencyLabel
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Style = FindResource<Style>("OUTMicroDetailVeryDarkPurpleBold"),
                    VerticalOptions = LayoutOptions.Center
                };
                excessLabel.SetBinding(Label.TextProperty, new Binding("Excess",
                    converter: FindResource<IValueConverter>("IntToCurrencyStringConverter")));
                excessStack.Children.Add(excessLabel);

                grid.Children.Add(excessStack);

                // The N/A alternative is added straight to the grid rather than through
                // CreateCellStack, so it has no page-background stack behind it. It shares row 3,
                // column 0 with excessStack.
                var noExcessField = new DisplayField();
                Grid.SetRow(noExcessField, 3);
                Grid.SetColumn(noExcessField, 0);
                noExcessField.SetValue(DisplayField.HeadingProperty, "Excess");
                noExcessField.SetBinding(VisualElement.IsVisibleProperty, new Binding("Excess",
                    converter: FindResource<IValueConverter>("IsEmptyStringConverter")));
                noExcessField.SetValue(DisplayField.TextProperty, "N/A");
                grid.Children.Add(noExcessField);

                // Footer
                var footerStack = new StackLayout();
                Grid.SetRow(footerStack, 4);
                Grid.SetColumnSpan(footerStack, 2);
                // The footer row appears only when BenefitFooter passes the not-empty converter,
                // which hides both the inner separator and the text.
                footerStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("BenefitFooter",
                    converter: FindResource<IValueConverter>("IsNotEmptyStringConverter")));
                // This BoxView takes default settings and draws a divider above the footer text.
                footerStack.Children.Add(new BoxView());

                var footerLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Style = FindResource<Style>("OUTMicroDetailVeryDarkPurple"),
                    VerticalOptions = LayoutOptions.Start
                };
                footerLabel.SetBinding(Label.TextProperty, new Binding("BenefitFooter"));
                footerStack.Children.Add(footerLabel);

                grid.Children.Add(footerStack);

                // The styled bottom line in row 5 is always visible and spanning both columns,
                // separating this item from the next.
                var lineSeparator = new BoxView
                {
                    Style = FindResource<Style>("OUTRepeatableStackLineSeparator")
                };
                Grid.SetRow(lineSeparator, 5);
                Grid.SetColumnSpan(lineSeparator, 2);
                grid.Children.Add(lineSeparator);

                return grid;
            });
        }

        /// <summary>
        /// Builds one alternative cell: a stack with no margin or padding, filled with the given
        /// background and made visible by binding visibilityPath through the converter found under
        /// visibilityConverterKey. The caller sets the row and column and adds the content, and the
        /// path is relative to the list item.
        /// </summary>
        private StackLayout CreateCellStack(Color background, string visibilityPath, string visibilityConverterKey)
        {
            var stack = new StackLayout
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = background,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // The converter is looked up on each call, so an unknown key fails while the template
            // is being built, not when the binding updates.
            stack.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath,
                converter: FindResource<IValueConverter>(visibilityConverterKey)));
            return stack;
        }
    }
}
