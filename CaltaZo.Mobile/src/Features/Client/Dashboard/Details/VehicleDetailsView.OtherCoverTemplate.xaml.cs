/*
 * Builds, in code, the views for one cover entry on the vehicle details page. The layout is a
 * two-by-two grid: the description and excess sit on the left, the insured value and monthly
 * premium sit on the right, a "NEW" badge button lies over the top row, and a thin separator runs
 * beneath. Every text value and the badge's visibility come from bindings by property name, so
 * they resolve against whatever binding context the returned view is given. Styles and fonts come
 * from dynamic resource keys, which follow later changes to those resource entries.
 */
namespace CaltaZo.Mobile.Features.Client.Dashboard.Details {
    using CaltaZo.Mobile.Controls;
    using Xamarin.Forms;

    public partial class VehicleDetailsView : ContentPage {
        private sealed partial class OtherCoverTemplate {

            /// <summary>
            /// Each call creates a fresh, unshared tree of views, so every item built from it gets
            /// its own controls; the root StackLayout is returned typed as object.
            /// </summary>
            internal object LoadDataTemplate() {
                var descriptionLabel = new Label {
                    Margin = new Thickness(0, 0, 20, 0),
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.StartAndExpand
                };
                // SetDynamicResource keeps the key instead of a resolved Style, so the style is
                // found once the label sits in a tree whose resources hold the key, and it updates
                // if that resource is replaced.
                descriptionLabel.SetDynamicResource(VisualElement.StyleProperty, "SmallSecondaryDarkerLight");
                descriptionLabel.SetBinding(Label.TextProperty, "Description");

                var descriptionStack = new StackLayout {
                    Orientation = StackOrientation.Vertical
                };
                // Row and column are attached properties that the grid reads at layout time, so
                // setting them before the stack is added to the grid is enough.
                Grid.SetRow(descriptionStack, 0);
                Grid.SetColumn(descriptionStack, 0);
                descriptionStack.Children.Add(descriptionLabel);

                var insuredValueCaption = new Label {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Text = "Insured value"
                };
                insuredValueCaption.SetDynamicResource(VisualElement.StyleProperty, "SmallSecondaryDarkerLight");

                var insuredValueLabel = new CurrencyLabel {
                    HorizontalOptions = LayoutOptions.End
                };
                insuredValueLabel.SetDynamicResource(VisualElement.StyleProperty, "SmallSecondaryDarkerSemiBold");
                // The bound path is "OutsuredValue", so the binding context needs a property with
                // exactly that name for the value to appear.
                insuredValueLabel.SetBinding(Label.TextProperty, "OutsuredValue");

                var insuredValueStack = new StackLayout();
                Grid.SetRow(insuredValueStack, 0);
                Grid.SetColumn(insuredValueStack, 1);
                insuredValueStack.Children.Add(insuredValueCaption);
                insuredValueStack.Children.Add(insuredValueLabel);

                var excessCaption = new Label {
                    Text = "Excess"
                };
                excessCaption.SetDynamicResource(VisualElement.StyleProperty, "SmallSecondaryDarkerLight");

                var excessLabel = new Label();
                excessLabel.SetDynamicResource(VisualElement.StyleProperty, "SmallSecondaryDarkerSemiBold");
                excessLabel.SetBinding(Label.TextProperty, "ExcessValue");

                // A horizontal stack keeps the caption and its value on one line in the
                // bottom-left cell.
                var excessStack = new StackLayout {
                    HorizontalOptions = LayoutOptions.Start,
                    Orientation = StackOrientation.Horizontal
                };
                Grid.SetRow(excessStack, 1);
                Grid.SetColumn(excessStack, 0);
                excessStack.Children.Add(excessCaption);
                excessStack.Children.Add(excessLabel);

                var premiumCaption = new Label {
                    HorizontalOptions = LayoutOptions.End,
                    Text = "Monthly premium"
                };
                premiumCaption.SetDynamicResource(VisualElement.StyleProperty, "SmallSecondaryDarkerLight");

                var premiumLabel = new Label {
                    HorizontalOptions = LayoutOptions.End
                };
                premiumLabel.SetDynamicResource(VisualElement.StyleProperty, "SmallSecondaryDarkerSemiBold");
                premiumLabel.SetBinding(Label.TextProperty, "PremiumValue");

                var premiumStack = new StackLayout {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Orientation = StackOrientation.Horizontal
                };
                Grid.SetRow(premiumStack, 1);
                Grid.SetColumn(premiumStack, 1);
                premiumStack.Children.Add(premiumCaption);
                premiumStack.Children.Add(premiumLabel);

                var newButton = new OUTGradientButton {
                    CornerRadius = 3,
                    FontAttributes = FontAttributes.Bold,
                    HeightRequest = 21,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Text = "NEW",
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    WidthRequest = 50
                };
                Grid.SetRow(newButton, 0);
                Grid.SetColumn(newButton, 0);
                // Spanning both columns with CenterAndExpand centres the badge across the full
                // width of row 0, where it shares space with the description and insured value
                // stacks.
                Grid.SetColumnSpan(newButton, 2);
                // Font family and size set as dynamic resources on the properties themselves
                // outrank any font setters in the PrimaryButton style applied below, whatever
                // order the calls run in.
                newButton.SetDynamicResource(Button.FontFamilyProperty, "OUTFontBold");
                newButton.SetDynamicResource(Button.FontSizeProperty, "OUTVerySmall");
                newButton.SetBinding(VisualElement.IsVisibleProperty, "IsNew");
                newButton.SetDynamicResource(VisualElement.StyleProperty, "PrimaryButton");

                // The equal star columns split the width left after the 20 spacing, so a 340-wide
                // grid gives each column 160; the two star rows share the height the same way.
                var grid = new Grid {
                    ColumnDefinitions = new ColumnDefinitionCollection {
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                    },
                    ColumnSpacing = 20,
                    RowDefinitions = new RowDefinitionCollection {
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                    }
                };
                grid.Children.Add(descriptionStack);
                grid.Children.Add(insuredValueStack);
                grid.Children.Add(excessStack);
                grid.Children.Add(premiumStack);
                // The badge is added last because later grid children are drawn on top, which
                // keeps it above the row-0 stacks it overlaps.
                grid.Children.Add(newButton);

                // The vertical margin of 10 puts space above and below a one-unit-high line that
                // spans the full width.
                var separator = new BoxView {
                    Margin = new Thickness(0, 10),
                    HeightRequest = 1,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                separator.SetDynamicResource(VisualElement.StyleProperty, "OUTLineSeparator");

                // The grid sits above the separator, so consecutive entries built from this
                // template are divided by a line.
                var root = new StackLayout();
                root.Children.Add(grid);
                root.Children.Add(separator);
                return root;
            }
        }
    }
}
