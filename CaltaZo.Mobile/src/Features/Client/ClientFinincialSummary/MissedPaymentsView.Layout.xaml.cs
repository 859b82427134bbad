/*
 * Builds the missed-payments page in code: a CollectionView bound to MissedPayments, with a
 * header, an item template from CreateMissedPaymentView and a footer, followed by a back button
 * bound to BackCommand. The header and footer change what they show through triggers on the
 * binding context's PaymentComplete and PaymentFailed flags, so one page covers three states:
 * instructions, success and failure. Styles, colours and the converter are read by key from
 * Application.Current.Resources while the tree is being built, so every key must already be there
 * when InitializeComponent runs.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.ClientFinincialSummary
{
    public partial class MissedPaymentsView : ContentPage
    {
        // The page's own reference, set once it is built.
        private MissedPaymentsView MissedPaymentPage;

        /// <summary>
        /// Builds the whole visual tree and assigns it to Content. Bindings here give paths only,
        /// so they take effect once a BindingContext with MissedPayments, BackCommand and the two
        /// flags is set. EndAndExpand on the back button keeps it at the bottom of the inner stack,
        /// below the list.
        /// </summary>
        private void InitializeComponent()
        {
            MissedPaymentPage = this;
            BackgroundColor = FromResources<Color>("TertiaryPageBackground");
            Title = "Missed payments";

            var missedPaymentsList = new CollectionView
            {
                IsGrouped = false,
                Margin = new Thickness(0, 0, 0, 10),
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                Header = CreateHeader(),
                ItemTemplate = new DataTemplate(CreateMissedPaymentView),
                Footer = CreateFooter()
            };
            missedPaymentsList.SetBinding(ItemsView.ItemsSourceProperty, "MissedPayments");

            var backButton = new Button
            {
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 10),
                Style = FromResources<Style>("OUTSecondaryButtonPurple"),
                Text = "BACK",
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            backButton.SetBinding(Button.CommandProperty, "BackCommand");

            Content = new StackLayout
            {
                Children =
                {
                    new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Margin = new Thickness(20),
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        Children = { missedPaymentsList, backButton }
                    }
                }
            };
        }

        /// <summary>
        /// Stacks the status image, the heading label, the numbered steps and a divider. The
        /// property values set here are the instruction state, and triggers replace them while a
        /// flag is true.
        /// </summary>
        private static View CreateHeader()
        {
            var statusImage = new Image { Source = "CfspIllustration" };
            // When the bound flag turns false again, the DataTrigger puts back the original
            // "CfspIllustration" source, so the flags can be toggled without rebuilding the
            // header.
            statusImage.Triggers.Add(WhenTrue(typeof(Image), "PaymentComplete", Image.SourceProperty, ImageSource.FromFile("icon_success_detail")));
            statusImage.Triggers.Add(WhenTrue(typeof(Image), "PaymentFailed", Image.SourceProperty, ImageSource.FromFile("icon_danger_detail")));

            var instructionsLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0, 10, 0, 0),
                Style = FromResources<Style>("LargeSecondaryDarkBold"),
                Text = "How to pay your missed payment(s):"
            };
            instructionsLabel.Triggers.Add(WhenTrue(typeof(Label), "PaymentComplete", Label.TextProperty, "CaltaZo has received your payment."));
            // The setter value is itself a Binding, so while PaymentFailed is true the label shows
            // FailedPaymentMessage from the context rather than fixed text.
            instructionsLabel.Triggers.Add(WhenTrue(typeof(Label), "PaymentFailed", Label.TextProperty, new Binding("FailedPaymentMessage")));

            // The three spans repeat the Text sentence in pieces so that "Pay@" alone can be bold
            // and use the darker style.
            var redirectLabel = new Label
            {
                Margin = new Thickness(5, 0, 0, 0),
                Style = FromResources<Style>("SmallTertiaryLight"),
                Text = "You will be redirected to our third-party payment platform, Pay@ in order to make your payment.",
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span
                        {
                            Style = FromResources<Style>("SmallTertiaryLight"),
                            Text = "You will be redirected to our third-party payment platform, "
                        },
                        new Span
                        {
                            FontAttributes = FontAttributes.Bold,
                            Style = FromResources<Style>("SmallTertiaryDarker"),
                            Text = "Pay@"
                        },
                        new Span
                        {
                            Style = FromResources<Style>("SmallTertiaryLight"),
                            Text = " in order to make your payment."
                        }
                    }
                }
            };
            Grid.SetColumn(redirectLabel, 2);

            var separatelyLabel = new Label
            {
                Margin = new Thickness(5, 0, 0, 0),
                Style = FromResources<Style>("SmallTertiaryLight"),
                Text = "Each missed payment can be paid separately.",
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetColumn(separatelyLabel, 2);

            var steps = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Children =
                {
                    CreateStep("1", redirectLabel),
                    CreateStep("2", separatelyLabel)
                }
            };
            // Hides all the steps when PaymentComplete is true. On failure this stack stays
            // visible, but each step grid hides itself through its own triggers, so the stack ends
            // up empty.
            steps.SetBinding(VisualElement.IsVisibleProperty, new Binding("PaymentComplete", converter: FromResources<IValueConverter>("InverseBooleanConverter")));

            var divider = new BoxView
            {
                BackgroundColor = Color.LightGray,
                HeightRequest = 1,
                VerticalOptions = LayoutOptions.Center
            };

            return new StackLayout
            {
                Spacing = 20,
                Children = { statusImage, instructionsLabel, steps, divider }
            };
        }

        /// <summary>
        /// Makes one numbered step: a round badge showing the number in the first auto-width
        /// column, followed by the caller's label. The caller sets the label's column before
        /// passing it in.
        /// </summary>
        private static Grid CreateStep(string number, Label description)
        {
            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            // Each step hides itself on completion or on failure, so steps are shown only while
            // both flags are false.
            grid.Triggers.Add(WhenTrue(typeof(Grid), "PaymentComplete", VisualElement.IsVisibleProperty, false));
            grid.Triggers.Add(WhenTrue(typeof(Grid), "PaymentFailed", VisualElement.IsVisibleProperty, false));

            // A 40 by 40 frame with CornerRadius 20 is drawn as a circle. The gradient holds
            // Primary up to offset 0.1 and shifts to PrimaryDarker by 1.
            var numberFrame = new Frame
            {
                CornerRadius = 20,
                HasShadow = false,
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = 40,
                Background = new LinearGradientBrush
                {
                    GradientStops =
                    {
                        new GradientStop(FromResources<Color>("Primary"), 0.1f),
                        new GradientStop(FromResources<Color>("PrimaryDarker"), 1f)
                    }
                },
                Content = new Label
                {
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    HorizontalOptions = LayoutOptions.Center,
                    Text = number,
                    TextColor = Color.White,
                    VerticalOptions = LayoutOptions.Center
                }
            };

            // No column is set on the badge, so it goes in column 0. The description keeps
            // whatever column was set on it before this call.
            grid.Children.Add(numberFrame);
            grid.Children.Add(description);
            return grid;
        }

        /// <summary>
        /// Builds the footer: a bordered card that asks whether banking details have changed. It is
        /// shown only once PaymentComplete is true.
        /// </summary>
        private static View CreateFooter()
        {
            var updateTap = new TapGestureRecognizer();
            // The recognizer is attached to the whole label, so a tap anywhere on the sentence
            // runs NavigateToBankingDetailsCommand, not just a tap on the underlined "Update"
            // span.
            updateTap.SetBinding(TapGestureRecognizer.CommandProperty, "NavigateToBankingDetailsCommand");

            var bankingDetailsLabel = new Label
            {
                Style = FromResources<Style>("OUTSecondaryDarkerSmall"),
                VerticalOptions = LayoutOptions.Center,
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { Text = "Have any of your banking details changed? " },
                        new Span
                        {
                            Style = FromResources<Style>("OUTSecondaryDarkerSmallSemiBold"),
                            Text = "Update",
                            TextColor = FromResources<Color>("OUTDarkGreen"),
                            TextDecorations = TextDecorations.Underline
                        }
                    }
                }
            };
            bankingDetailsLabel.GestureRecognizers.Add(updateTap);

            var bankingDetails = new StackLayout
            {
                Margin = new Thickness(0, 10),
                Children =
                {
                    new Frame
                    {
                        BorderColor = Color.LightGray,
                        CornerRadius = 12,
                        HasShadow = false,
                        Margin = new Thickness(0, 0, 0, 10),
                        Content = new StackLayout
                        {
                            Margin = new Thickness(5),
                            Orientation = StackOrientation.Horizontal,
                            Children =
                            {
                                new Image
                                {
                                    HeightRequest = 40,
                                    Margin = new Thickness(5),
                                    Source = "CfspIllustration",
                                    WidthRequest = 40
                                },
                                bankingDetailsLabel
                            }
                        }
                    }
                }
            };
            // Bound straight to the flag with no converter, which is the opposite of the header
            // steps, so the footer card appears exactly when the steps are hidden for completion.
            bankingDetails.SetBinding(VisualElement.IsVisibleProperty, "PaymentComplete");

            return new StackLayout { Children = { bankingDetails } };
        }

        /// <summary>
        /// Returns a DataTrigger that applies one setter while the bound path equals true and
        /// removes it when the value changes. Comparing against the boxed true means only a bool
        /// true matches; false, null or a missing property leave the element's own values in place.
        /// </summary>
        private static DataTrigger WhenTrue(Type targetType, string path, BindableProperty property, object value)
        {
            var trigger = new DataTrigger(targetType)
            {
                Binding = new Binding(path),
                Value = true
            };
            trigger.Setters.Add(new Setter { Property = property, Value = value });
            return trigger;
        }

        /// <summary>
        /// Reads a resource by direct key lookup, not as a DynamicResource, so the value is fixed
        /// when the page is built and later changes to the dictionary are not picked up. A missing
        /// key or a value of another type makes this throw.
        /// </summary>
        private static T FromResources<T>(string key)
        {
            return (T)Application.Current.Resources[key];
        }
    }
}
