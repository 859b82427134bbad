/*
 * Builds the card in code, with every piece bound by property name to the binding context;
 * converters on RiskInformation switch between the linked-device and no-device sections.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Converters;
using CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo;
using Xamarin.Forms;
using XF.Material.Forms.UI;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.RiskItems
{

    public partial class FaceToFaceRisk : ContentView
    {
        // The card's own reference, set once it is built.
        private FaceToFaceRisk FaceToFaceRiskDetail;

        private void InitializeComponent()
        {
            var deviceLinkedVisibilityConverter = new DeviceLinkedVisibilityConverter();
            var deviceTypeToImageConverter = new DeviceTypeToImageConverter();
            var noDevicesLinkedToBoolConverter = new NoDevicesLinkedToBoolConverter();
            var deviceLinkedLastSyncDateConverter = new DeviceLinkedLastSyncDateConverter();
            var devicesLinkedArrowVisibilityConverter = new DevicesLinkedArrowVisibilityConverter();

            FaceToFaceRiskDetail = this;
            if (StyleId == null)
            {
                StyleId = "FaceToFaceRiskDetail";
            }

            var resources = new ResourceDictionary();
            Resources = resources;
            resources.Add("deviceLinkedVisibilityConverter", deviceLinkedVisibilityConverter);
            resources.Add("deviceTypeToImageConverter", deviceTypeToImageConverter);
            resources.Add("noDevicesLinkedToBoolConverter", noDevicesLinkedToBoolConverter);
            resources.Add("deviceLinkedLastSyncDateConverter", deviceLinkedLastSyncDateConverter);
            resources.Add("devicesLinkedArrowVisibilityConverter", devicesLinkedArrowVisibilityConverter);

            var deviceLabelStyle = new Style(typeof(Label));
            deviceLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetAppResource("Primary") });
            deviceLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = GetAppResource("OUTLarge") });
            deviceLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = GetAppResource("OUTFontExtraBold") });
            resources.Add("DeviceLabel", deviceLabelStyle);

            var deviceLabelSmallStyle = new Style(typeof(Label));
            deviceLabelSmallStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetAppResource("Primary") });
            deviceLabelSmallStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = GetAppResource("OUTRegular") });
            deviceLabelSmallStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = GetAppResource("OUTFontSemiBold") });
            resources.Add("DeviceLabelSmall", deviceLabelSmallStyle);
            Resources = resources;

            var card = new MaterialCard
            {
                Padding = new Thickness(0),
                BackgroundColor = Color.White,
                CornerRadius = 10f,
                Elevation = 4,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var grid = new Grid
            {
                Padding = new Thickness(20, 20, 20, 0),
                ColumnSpacing = 0,
                RowSpacing = 0
            };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Policy summary
            var policyStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 2
            };
            var policyTap = new TapGestureRecognizer();
            policyTap.SetBinding(TapGestureRecognizer.CommandProperty, "ManageMyPolicyCommand");
            policyStack.GestureRecognizers.Add(policyTap);

            policyStack.Children.Add(new Image
            {
                HorizontalOptions = LayoutOptions.Start,
                Source = "F2FHeart"
            });

            policyStack.Children.Add(new Label
            {
                Style = (Style)GetAppResource("MediumSecondaryDarkerBold"),
                Text = "CaltaZo"
            });

            policyStack.Children.Add(new Label
            {
                Style = (Style)GetAppResource("MediumSecondaryDarkerBold"),
                Text = "Life"
            });

            var premiumLabel = new CurrencyLabel();
            premiumLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, premiumLabel);
            premiumLabel.Style = (Style)GetAppResource("LargeSecondaryBold");
            premiumLabel.SetBinding(Label.TextProperty, "PremiumText");
            premiumLabel.VerticalOptions = LayoutOptions.Center;
            policyStack.Children.Add(premiumLabel);

            var policyHolderLabel = new Label
            {
                Margin = new Thickness(0, 10, 0, 0),
                Style = (Style)GetAppResource("MicroTertiaryRegular")
            };
            policyHolderLabel.SetBinding(Label.TextProperty, "RiskInformation.PolicyHolder");
            policyStack.Children.Add(policyHolderLabel);

            policyStack.Children.Add(new Label
            {
                Style = (Style)GetAppResource("LargePrimarySemiBold"),
                Text = "SEE DETAIL",
                Margin = new Thickness(0, 10, 0, 10),
                TextDecorations = TextDecorations.Underline
            });
            grid.Children.Add(policyStack);

            // Divider
            var divider = new BoxView
            {
                BackgroundColor = (Color)GetAppResource("TertiaryLight"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0, 0, 0, 30),
                WidthRequest = 1
            };
            Grid.SetColumn(divider, 1);
            divider.SetBinding(VisualElement.IsVisibleProperty, "ShowF2FOutbonus");
            grid.Children.Add(divider);

            // Bonus
            var bonusStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(bonusStack, 2);
            bonusStack.SetBinding(VisualElement.IsVisibleProperty, "ShowF2FOutbonus");

            var bonusScoreStack = new StackLayout();
            bonusScoreStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("RiskInformation", converter: deviceLinkedVisibilityConverter));

            var scoreGrid = new Grid();

            var scoreOuterStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };

            var scoreInnerStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(10, 0, 10, 0)
            };

            var percentageStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            var percentageLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                Style = deviceLabelStyle,
                VerticalOptions = LayoutOptions.Center
            };
            percentageLabel.SetBinding(Label.TextProperty, new Binding("RiskInformation.WellnessOutBonusPercentage", stringFormat: "{0:N0}"));
            percentageStack.Children.Add(percentageLabel);

            percentageStack.Children.Add(new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                Style = deviceLabelSmallStyle,
                Text = "%",
                VerticalOptions = LayoutOptions.Start
            });
            scoreInnerStack.Children.Add(percentageStack);

            var maximumStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            var ofLabel = new Label();
            ofLabel.FontSize = Device.GetNamedSize(NamedSize.Micro, ofLabel);
            ofLabel.HorizontalOptions = LayoutOptions.Center;
            ofLabel.Text = "of";
            ofLabel.TextColor = Color.Black;
            ofLabel.VerticalOptions = LayoutOptions.Center;
            maximumStack.Children.Add(ofLabel);

            var maximumLabel = new Label();
            maximumLabel.FontSize = Device.GetNamedSize(NamedSize.Micro, maximumLabel);
            maximumLabel.HorizontalOptions = LayoutOptions.Center;
            maximumLabel.Text = " 25%";
            maximumLabel.TextColor = Color.Black;
            maximumLabel.VerticalOptions = LayoutOptions.Start;
            maximumStack.Children.Add(maximumLabel);

            scoreInnerStack.Children.Add(maximumStack);
            scoreOuterStack.Children.Add(scoreInnerStack);
            scoreGrid.Children.Add(scoreOuterStack);

            var circleProgress = new CircleProgress
            {
                HeightRequest = 100,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            circleProgress.SetBinding(CircleProgress.PercentProperty, "RiskInformation.WellnessOutBonusPercentage");
            scoreGrid.Children.Add(circleProgress);
            bonusScoreStack.Children.Add(scoreGrid);

            bonusScoreStack.Children.Add(new Label
            {
                FontSize = 14,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Style = (Style)GetAppResource("OUTSecondaryDarkerSmall"),
                Text = "OUTbonus score"
            });
            bonusStack.Children.Add(bonusScoreStack);

            var noDeviceBonusStack = new StackLayout();
            noDeviceBonusStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("RiskInformation", converter: noDevicesLinkedToBoolConverter));

            var maximiseText = new FormattedString();
            maximiseText.Spans.Add(new Span
            {
                Style = (Style)GetAppResource("MicroSecondaryDarkerBold"),
                Text = "Maximise your OUTbonus"
            });
            maximiseText.Spans.Add(new Span
            {
                Style = (Style)GetAppResource("MicroSecondaryDarkerLight"),
                Text = " when you track your steps and link a device"
            });
            noDeviceBonusStack.Children.Add(new Label
            {
                Margin = new Thickness(20, 0, 0, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.WordWrap,
                FormattedText = maximiseText
            });

            var iconsStack = new StackLayout
            {
                Margin = new Thickness(20, 15, 0, 0),
                Orientation = StackOrientation.Horizontal,
                Spacing = 10
            };
            iconsStack.Children.Add(new Image { Source = "F2FShoes" });
            iconsStack.Children.Add(new Image { Source = "F2FHeart" });
            iconsStack.Children.Add(new Image { Source = "F2FWallet" });
            noDeviceBonusStack.Children.Add(iconsStack);
            bonusStack.Children.Add(noDeviceBonusStack);
            grid.Children.Add(bonusStack);

            // Devices
            var devicesStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(devicesStack, 1);
            Grid.SetColumn(devicesStack, 0);
            Grid.SetColumnSpan(devicesStack, 3);
            devicesStack.SetBinding(VisualElement.IsVisibleProperty, "ShowF2FOutbonus");

            devicesStack.Children.Add(new BoxView
            {
                Margin = new Thickness(0, 15, 0, 10),
                BackgroundColor = (Color)GetAppResource("TertiaryLight"),
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand
            });

            var noDeviceStack = new StackLayout
            {
                Spacing = 0
            };
            noDeviceStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("RiskInformation", converter: noDevicesLinkedToBoolConverter));

            noDeviceStack.Children.Add(new Label
            {
                Style = (Style)GetAppResource("OUTSecondaryDarkerSmall"),
                Text = "No device linked"
            });

            noDeviceStack.Children.Add(new Label
            {
                Style = (Style)GetAppResource("MicroTertiaryRegular"),
                Text = "Synced: N/A"
            });

            var linkDeviceLabel = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Margin = new Thickness(0, 30, 0, 20),
                Style = (Style)GetAppResource("LargePrimarySemiBold"),
                Text = "LINK DEVICE AND GROW OUTBONUS",
                TextDecorations = TextDecorations.Underline,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            var linkDeviceTap = new TapGestureRecognizer();
            linkDeviceTap.SetBinding(TapGestureRecognizer.CommandProperty, "ManangeDevicesCommand");
            linkDeviceLabel.GestureRecognizers.Add(linkDeviceTap);
            noDeviceStack.Children.Add(linkDeviceLabel);
            devicesStack.Children.Add(noDeviceStack);

            var linkedDevicesStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            linkedDevicesStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("RiskInformation", converter: deviceLinkedVisibilityConverter));

            var leftArrowStack = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            leftArrowStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("RiskInformation", converter: devicesLinkedArrowVisibilityConverter));
            var leftArrowTap = new TapGestureRecognizer
            {
                CommandParameter = "L"
            };
            leftArrowTap.SetBinding(TapGestureRecognizer.CommandProperty, "ArrowTappedCommand");
            leftArrowStack.GestureRecognizers.Add(leftArrowTap);
            leftArrowStack.Children.Add(new Image
            {
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Start,
                Source = "LeftArrow",
                WidthRequest = 15
            });
            linkedDevicesStack.Children.Add(leftArrowStack);

            var devicesCarousel = new PanCardView.CarouselView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            devicesCarousel.SetBinding(PanCardView.CardsView.ItemsSourceProperty, "RiskInformation.WellnessLinkedDevices");
            devicesCarousel.SetBinding(PanCardView.CardsView.SelectedIndexProperty, "DevicesLinkedSelectedIndex");
            devicesCarousel.SetValue(PanCardView.CardsView.ItemTemplateProperty, new DataTemplate(CreateLinkedDeviceView));
            linkedDevicesStack.Children.Add(devicesCarousel);

            var rightArrowStack = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            rightArrowStack.SetBinding(VisualElement.IsVisibleProperty, new Binding("RiskInformation", converter: devicesLinkedArrowVisibilityConverter));
            var rightArrowTap = new TapGestureRecognizer
            {
                CommandParameter = "R"
            };
            rightArrowTap.SetBinding(TapGestureRecognizer.CommandProperty, "ArrowTappedCommand");
            rightArrowStack.GestureRecognizers.Add(rightArrowTap);
            rightArrowStack.Children.Add(new Image
            {
                HeightRequest = 15,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.End,
                Source = "RightArrow",
                WidthRequest = 15
            });
            linkedDevicesStack.Children.Add(rightArrowStack);
            devicesStack.Children.Add(linkedDevicesStack);

            var manageDeviceLabel = new Label
            {
                Margin = new Thickness(0, 0, 0, 20),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)GetAppResource("LargePrimarySemiBold"),
                Text = "MANAGE DEVICE",
                TextDecorations = TextDecorations.Underline,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            manageDeviceLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("RiskInformation", converter: deviceLinkedVisibilityConverter));
            var manageDeviceTap = new TapGestureRecognizer();
            manageDeviceTap.SetBinding(TapGestureRecognizer.CommandProperty, "ManangeDevicesCommand");
            manageDeviceLabel.GestureRecognizers.Add(manageDeviceTap);
            devicesStack.Children.Add(manageDeviceLabel);
            grid.Children.Add(devicesStack);

            card.Content = grid;
            Content = card;
        }

        private static object GetAppResource(string key)
        {
            // Each key used above must already exist in the application-wide resources when this
            // view is built.
            return Application.Current.Resources[key];
        }
    }
}
