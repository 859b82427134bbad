/*
 * Builds, in code, the visual tree of a benefit-limit card: a grid of seven auto-height rows whose
 * cells bind to properties of each item's binding context. Several cells share a grid position,
 * and their visibility binds the same property through IsNotEmptyStringConverter on one and
 * IsEmptyStringConverter on the other. Styles, colors and converters are looked up by key through
 * FindResource. That lookup starts at the root element and walks up its parents before falling
 * back to application resources. The header's tooltip command comes from the element named
 * "PetDetails", found from the same root.
 */
using CaltaZo.Mobile.Controls;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard;

public partial class PetDetailsView : ContentPage
{
    private sealed class BenefitLimitTemplate
    {
        /// <summary>
        /// Starting point for every resource lookup and for finding the "PetDetails" element, so it
        /// should already sit in the tree that holds those resources.
        /// </summary>
        private readonly VisualElement _root;

        public BenefitLimitTemplate(VisualElement root)
        {
            _root = root;
        }

        /// <summary>
        /// Each call builds and returns a new grid, so every item gets its own element tree and
        /// nothing is shared or cached between items.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var grid = new DisplayGrid
            {
                Padding = new Thickness(15, 15, 15, 0),
                BackgroundColor = (Color)FindResource("PageBackground"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            // Row layout: 0 header, 1 balance and claims cells, 2 top separator, 3 premium, 4
            // footer separator, 5 footer, 6 closing line separator.
            for (var row = 0; row < 7; row++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            // The header sets no row, so it lands in row 0 by default.
            grid.Children.Add(CreateHeader());
            // The annual-balance and annual-total cells both occupy row 1, column 0; their
            // opposite visibility bindings on AvailableAnnualBalance decide which one shows.
            grid.Children.Add(CreateAnnualBalance());
            grid.Children.Add(CreateAnnualTotal());
            // Likewise the claims-balance and unlimited-claims cells share row 1, column 1,
            // switched on NumberOfClaimsBalance.
            grid.Children.Add(CreateClaimsBalance());
            grid.Children.Add(CreateUnlimitedClaims());

            var topSeparator = new BoxView();
            Grid.SetRow(topSeparator, 2);
            Grid.SetColumnSpan(topSeparator, 2);
            grid.Children.Add(topSeparator);

            grid.Children.Add(CreatePremium());

            var footerSeparator = new BoxView();
            Grid.SetRow(footerSeparator, 4);
            Grid.SetColumnSpan(footerSeparator, 2);
            // The separator and the footer label bind visibility to the same BenefitFooter
            // property, so they show or hide together.
            footerSeparator.SetBinding(VisualElement.IsVisibleProperty, Bind("BenefitFooter", "IsNotEmptyStringConverter"));
            grid.Children.Add(footerSeparator);

            var footer = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = GetStyle("OUTMicroDetailVeryDarkPurple"),
                VerticalOptions = LayoutOptions.Start,
            };
            Grid.SetRow(footer, 5);
            Grid.SetColumnSpan(footer, 2);
            footer.SetBinding(VisualElement.IsVisibleProperty, Bind("BenefitFooter", "IsNotEmptyStringConverter"));
            footer.SetBinding(Label.TextProperty, Bind("BenefitFooter"));
            grid.Children.Add(footer);

            var lineSeparator = new BoxView { Style = GetStyle("OUTRepeatableStackLineSeparator") };
            Grid.SetRow(lineSeparator, 6);
            Grid.SetColumnSpan(lineSeparator, 2);
            grid.Children.Add(lineSeparator);

            return grid;
        }

        private View CreateHeader()
        {
            var title = new Label { Style = GetStyle("OUTRegularDetailDarkPurple") };
            // The converter parameter is passed through unchanged; how it affects the title is up
            // to the converter.
            title.SetBinding(Label.TextProperty, new Binding("Title", converter: GetConverter("TextToTitleCaseConverter"), converterParameter: "OUT"));

            var tooltipTap = new TapGestureRecognizer();
            // The command comes from the named element's BindingContext rather than the item,
            // while the parameter Code comes from the item, so one shared command receives the
            // code of the tapped benefit.
            tooltipTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ShowTooltipCommand", source: _root.FindByName<Element>("PetDetails")));
            tooltipTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, Bind("Code"));

            var infoIcon = new Image
            {
                Margin = new Thickness(0, -2, 0, 0),
                HeightRequest = 13,
                Source = "icon_info_green",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 13,
            };
            infoIcon.GestureRecognizers.Add(tooltipTap);

            var header = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Horizontal,
                Children = { title, infoIcon },
            };
            // Spanning both columns keeps the title and icon on one line across the full card
            // width.
            Grid.SetColumnSpan(header, 2);
            return header;
        }

        private View CreateAnnualBalance()
        {
            var cell = CreateCell(1, 0);
            // Shown only when an annual balance is present; CreateAnnualTotal covers the opposite
            // case in the same cell position.
            cell.SetBinding(VisualElement.IsVisibleProperty, Bind("AvailableAnnualBalance", "IsNotEmptyStringConverter"));
            cell.Children.Add(CreateLimitTypeLabel());

            var balance = new CurrencyLabel { Style = GetStyle("OUTMicroDetailGreenBold") };
            balance.SetBinding(Label.TextProperty, Bind("AvailableAnnualBalance", "DecimalToCurrencyStringConverter"));

            var of = new Label
            {
                Style = GetStyle("OUTMicroDetailVeryDarkPurple"),
                Text = "of",
            };

            var total = new CurrencyLabel { Style = GetStyle("OUTMicroDetailVeryDarkPurple") };
            // Together with balance, the row reads as balance, "of", total, for example 250 of
            // 1000, each formatted by the currency converter.
            total.SetBinding(Label.TextProperty, Bind("AvailableAnnualTotal", "DecimalToCurrencyStringConverter"));

            cell.Children.Add(new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children = { balance, of, total },
            });
            return cell;
        }

        private View CreateAnnualTotal()
        {
            var cell = CreateCell(1, 0);
            // Fallback for items without an annual balance; it shows AvailableTotal, a different
            // property from the AvailableAnnualTotal used in the balance row.
            cell.SetBinding(VisualElement.IsVisibleProperty, Bind("AvailableAnnualBalance", "IsEmptyStringConverter"));
            cell.Children.Add(CreateLimitTypeLabel());

            var total = new CurrencyLabel
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = GetStyle("OUTMicroDetailGreen"),
                VerticalOptions = LayoutOptions.Center,
            };
            total.SetBinding(Label.TextProperty, Bind("AvailableTotal", "DecimalToCurrencyStringConverter"));
            cell.Children.Add(total);
            return cell;
        }

        private View CreateClaimsBalance()
        {
            var cell = CreateCell(1, 1);
            // Visible only when NumberOfClaimsBalance is non-empty; the unlimited cell takes the
            // same spot otherwise.
            cell.SetBinding(VisualElement.IsVisibleProperty, Bind("NumberOfClaimsBalance", "IsNotEmptyStringConverter"));

            var heading = new Label
            {
                Style = GetStyle("NanoTertiaryDark"),
                Text = "Available number of claims",
            };

            var balance = new Label { Style = GetStyle("OUTMicroDetailGreenBold") };
            // No converter here, so the claim count is shown as whatever text the binding produces
            // from the property.
            balance.SetBinding(Label.TextProperty, Bind("NumberOfClaimsBalance"));

            var of = new Label
            {
                Style = GetStyle("OUTMicroDetailVeryDarkPurpleBold"),
                Text = "of",
            };

            var total = new Label { Style = GetStyle("OUTMicroDetailVeryDarkPurpleBold") };
            total.SetBinding(Label.TextProperty, Bind("NumberOfClaimsTotal"));

            var amounts = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Children = { balance, of, total },
            };

            cell.Children.Add(new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { heading, amounts },
            });
            return cell;
        }

        private View CreateUnlimitedClaims()
        {
            var cell = CreateCell(1, 1);
            // Complements CreateClaimsBalance: an empty claims balance is presented as an
            // unlimited number of claims.
            cell.SetBinding(VisualElement.IsVisibleProperty, Bind("NumberOfClaimsBalance", "IsEmptyStringConverter"));

            var field = new DisplayField();
            // Heading and text are fixed values set directly rather than bound, since this cell
            // has no item data to show.
            field.SetValue(DisplayField.HeadingProperty, "Available number of claims");
            field.SetValue(DisplayField.TextProperty, "Unlimited");
            cell.Children.Add(field);
            return cell;
        }

        private View CreatePremium()
        {
            // Row 3, column 0; the label and amount stack vertically inside this one cell.
            var cell = CreateCell(3, 0);

            cell.Children.Add(new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = GetStyle("NanoTertiaryDark"),
                Text = "Monthly Premium",
                VerticalOptions = LayoutOptions.Center,
            });

            var premium = new CurrencyLabel
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = GetStyle("OUTMicroDetailVeryDarkPurpleBold"),
                VerticalOptions = LayoutOptions.Center,
            };
            premium.SetBinding(Label.TextProperty, Bind("Premium", "DecimalToCurrencyStringConverter"));
            cell.Children.Add(premium);
            return cell;
        }

        /// <summary>
        /// Every cell gets the page background and zero margin and padding, so overlapping cells in
        /// the same position look identical apart from their content.
        /// </summary>
        private StackLayout CreateCell(int row, int column)
        {
            var cell = new StackLayout
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                BackgroundColor = (Color)FindResource("PageBackground"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            Grid.SetRow(cell, row);
            Grid.SetColumn(cell, column);
            return cell;
        }

        private Label CreateLimitTypeLabel()
        {
            var label = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = GetStyle("NanoTertiaryDark"),
                VerticalOptions = LayoutOptions.Center,
            };
            label.SetBinding(Label.TextProperty, Bind("LimitType"));
            return label;
        }

        private Binding Bind(string path, string converterKey = null)
        {
            // A null key gives a plain binding; otherwise the key must name an IValueConverter
            // resource, or the cast throws.
            return new Binding(path, converter: converterKey == null ? null : GetConverter(converterKey));
        }

        /// <summary>
        /// Throws an invalid cast exception if the key resolves to something that is not a Style.
        /// </summary>
        private Style GetStyle(string key) => (Style)FindResource(key);

        private IValueConverter GetConverter(string key) => (IValueConverter)FindResource(key);

        private object FindResource(string key)
        {
            // The nearest definition wins: if both the root and one of its ancestors define
            // "PageBackground", the root's value is returned and the ancestor's is never reached.
            for (Element element = _root; element != null; element = element.Parent)
            {
                if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out var value))
                {
                    return value;
                }
            }

            // Reached only when no element in the chain defines the key; the dictionary indexer
            // throws if the application does not define it either.
            return Application.Current.Resources[key];
        }
    }
}
