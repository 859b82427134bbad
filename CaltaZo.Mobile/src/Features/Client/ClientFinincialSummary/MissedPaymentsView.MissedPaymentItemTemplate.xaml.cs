/*
 * Builds the visual template for one missed payment entry in code: a heading label above an
 * elevated card. The card's spans, colours and button bind to the item's PaymentComplete,
 * ResubDate, ProductsValue, PolicyNumber, Premium and payment period values. FindResource supplies
 * every style, colour and converter. The payment button binds its command to the page's own
 * binding context and passes the item as the parameter. The status bar colour and the button's
 * visibility both follow PaymentComplete.
 */
using CaltaZo.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XF.Material.Forms.UI;

namespace CaltaZo.Mobile.Features.Client.ClientFinincialSummary
{
    public partial class MissedPaymentsView : ContentPage
    {

        /// <summary>
        /// Checks the page's own Resources first, so a key defined on the page takes precedence
        /// over the application-wide one. Only when the page dictionary is null or lacks the key
        /// does it fall back to the Application.Current.Resources indexer.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Creates a new, independent view tree on each call. Apart from the payment command, every
        /// binding resolves against whatever BindingContext the returned root inherits, so the item
        /// object must expose the bound property names.
        /// </summary>
        private View CreateMissedPaymentView()
        {
            var root = new StackLayout();

            root.Children.Add(new Label
            {
                Margin = new Thickness(10, 15, 0, 15),
                Style = (Style)FindResource("RegularSecondaryDarker"),
                Text = "Missed payment"
            });

            var card = new MaterialCard
            {
                BorderColor = Color.White,
                CornerRadius = 10f,
                Elevation = 3d,
                IsClippedToBounds = true,
                Padding = new Thickness(0)
            };

            var cardContent = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // The bar starts as AuraRed and stays that colour unless the trigger below matches.
            var statusBar = new BoxView
            {
                Color = (Color)FindResource("AuraRed"),
                HeightRequest = 4,
                VerticalOptions = LayoutOptions.Start
            };
            // When the bound PaymentComplete value matches "True", the setter replaces AuraRed
            // with the Primary resource. The bar returns to AuraRed once the value stops matching.
            var completeTrigger = new DataTrigger(typeof(BoxView))
            {
                Binding = new Binding("PaymentComplete"),
                Value = "True"
            };
            completeTrigger.Setters.Add(new Setter
            {
                Property = BoxView.ColorProperty,
                Value = FindResource("Primary")
            });
            statusBar.Triggers.Add(completeTrigger);
            cardContent.Children.Add(statusBar);

            var body = new StackLayout
            {
                Padding = new Thickness(15, 3, 15, 15)
            };

            var payBeforeText = new FormattedString();
            payBeforeText.Spans.Add(new Span
            {
                Style = (Style)FindResource("SmallSecondaryDarkerLight"),
                Text = "Pay before "
            });
            var resubDateSpan = new Span
            {
                Style = (Style)FindResource("SmallSecondaryDarkerBold")
            };
            // The format gives the full weekday name, a two-digit day, the full month name and a
            // four-digit year, inserted between the two plain spans of the sentence.
            resubDateSpan.SetBinding(Span.TextProperty, new Binding("ResubDate", stringFormat: "{0:dddd, dd MMMM yyyy}"));
            payBeforeText.Spans.Add(resubDateSpan);
            payBeforeText.Spans.Add(new Span
            {
                Style = (Style)FindResource("SmallSecondaryDarkerLight"),
                Text = " to avoid any disruption in your policy."
            });
            body.Children.Add(new Label
            {
                Margin = new Thickness(0, 10),
                FormattedText = payBeforeText
            });

            body.Children.Add(new BoxView
            {
                BackgroundColor = Color.LightGray,
                HeightRequest = 1,
                Margin = new Thickness(0, 0, 0, 10),
                VerticalOptions = LayoutOptions.StartAndExpand
            });

            // The first column is a fixed 200 units wide and the second takes the remaining space.
            // Row 0 holds product and premium, row 1 holds the payment period, and row 2 holds the
            // button across both columns.
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 200 },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                ColumnSpacing = 10,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                RowSpacing = 10
            };

            var productStack = new StackLayout();
            productStack.Children.Add(new Label
            {
                Style = (Style)FindResource("SmallSecondaryDarkerLight"),
                Text = "Product"
            });
            var productRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            var productText = new FormattedString();
            var productSpan = new Span
            {
                Style = (Style)FindResource("RegularSecondaryDarker")
            };
            productSpan.SetBinding(Span.TextProperty, new Binding("ProductsValue"));
            productText.Spans.Add(productSpan);
            // A literal space span separates the product name from the policy number. Without it
            // the two bound values would run together.
            productText.Spans.Add(new Span { Text = " " });
            var policyNumberSpan = new Span
            {
                Style = (Style)FindResource("RegularSecondaryDarkerLight")
            };
            policyNumberSpan.SetBinding(Span.TextProperty, new Binding("PolicyNumber"));
            productText.Spans.Add(policyNumberSpan);
            productRow.Children.Add(new Label { FormattedText = productText });
            productStack.Children.Add(productRow);
            // No SetColumn or SetRow call is made for productStack, so it takes the grid defaults
            // of column 0, row 0.
            grid.Children.Add(productStack);

            var premiumStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.End
            };
            // This shares row 0 with the product and is right-aligned in the star column.
            Grid.SetColumn(premiumStack, 1);
            Grid.SetRow(premiumStack, 0);
            premiumStack.Children.Add(new Label
            {
                Style = (Style)FindResource("SmallSecondaryDarkerLight"),
                Text = "Premium"
            });
            var premiumText = new FormattedString();
            // The "R " prefix is a separate literal span, so the bound Premium value is shown
            // exactly as supplied after it.
            premiumText.Spans.Add(new Span { Text = "R " });
            var premiumSpan = new Span();
            premiumSpan.SetBinding(Span.TextProperty, new Binding("Premium"));
            premiumText.Spans.Add(premiumSpan);
            // The CurrencyLabel receives a FormattedText, not a bound Text, so the prefix and
            // value arrive as spans.
            premiumStack.Children.Add(new CurrencyLabel
            {
                Style = (Style)FindResource("RegularSecondaryDarker"),
                FormattedText = premiumText
            });
            grid.Children.Add(premiumStack);

            var periodStack = new StackLayout();
            Grid.SetColumn(periodStack, 0);
            Grid.SetRow(periodStack, 1);
            periodStack.Children.Add(new Label
            {
                Style = (Style)FindResource("SmallSecondaryDarkerLight"),
                Text = "Payment period"
            });
            var periodText = new FormattedString();
            var periodStartSpan = new Span();
            // The start date omits the year and the end date includes it, so the range reads as
            // day-month, a dash, then day-month-year.
            periodStartSpan.SetBinding(Span.TextProperty, new Binding("PaymentPeriodStart", stringFormat: "{0:dd MMM}"));
            periodText.Spans.Add(periodStartSpan);
            periodText.Spans.Add(new Span { Text = " - " });
            var periodEndSpan = new Span();
            periodEndSpan.SetBinding(Span.TextProperty, new Binding("PaymentPeriodEnd", stringFormat: "{0:dd MMM yyyy}"));
            periodText.Spans.Add(periodEndSpan);
            periodStack.Children.Add(new Label
            {
                Style = (Style)FindResource("RegularSecondaryDarker"),
                FormattedText = periodText
            });
            grid.Children.Add(periodStack);

            var buttonStack = new StackLayout();
            // Spanning both columns lets the button use the full card width beneath the two data
            // rows.
            Grid.SetColumnSpan(buttonStack, 2);
            Grid.SetRow(buttonStack, 2);
            var paymentButton = new OUTGradientButton
            {
                AutomationId = "btnGetStarted",
                CornerRadius = 10,
                Margin = new Thickness(0, 5),
                Style = (Style)FindResource("OUTPrimaryButtonGreenGradient"),
                Text = "CONTINUE TO PAYMENT",
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            // The binding source is the page itself, and the path walks into its BindingContext.
            // The command therefore comes from the page's view model, while the button's own data
            // context stays the item.
            paymentButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.MakePaymentCommand", source: this));
            // The "." path passes the whole item object as the command parameter, so one
            // page-level command serves every entry.
            paymentButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            // InverseBooleanConverter hides the button once PaymentComplete is true. This matches
            // the status bar switching to Primary.
            paymentButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("PaymentComplete", converter: (IValueConverter)FindResource("InverseBooleanConverter")));
            buttonStack.Children.Add(paymentButton);
            grid.Children.Add(buttonStack);

            body.Children.Add(grid);
            cardContent.Children.Add(body);
            // The tree is attached from the inside out: the grid goes into the body, the body goes
            // under the status bar, and that content goes into the card, which sits below the
            // heading label.
            card.Content = cardContent;
            root.Children.Add(card);

            return root;
        }
    }
}
