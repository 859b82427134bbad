/*
 * Builds the pet details page in code: a summary card, pet fields, the claims balance and two
 * benefit lists, each bound by property name to the binding context.
 */
using System.Reflection;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Services.Api.Policy.Pet;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml.Internals;
using XF.Material.Forms.UI;

namespace CaltaZo.Mobile.Features.Client.Dashboard
{
    public partial class PetDetailsView : ContentPage
    {
        // The page's own reference, set once it is built.
        private PetDetailsView PetDetails;

        /// <summary>
        /// Builds the page in code.
        /// </summary>
        private void InitializeComponent() {
            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("PetDetails", this);
            if (StyleId == null)
                StyleId = "PetDetails";
            PetDetails = this;

            this.SetBinding(Page.TitleProperty, "RiskTitle");
            BackgroundColor = (Color)GetStaticResource("OUTBenefitsHeadingBackgroundGrey");

            var contentStack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // Risk summary card
            var summaryGrid = new Grid
            {
                Margin = new Thickness(10),
                RowSpacing = 10,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = 55 }
                }
            };

            var riskDescriptionLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                LineBreakMode = LineBreakMode.WordWrap,
                Style = (Style)GetStaticResource("SmallSecondaryDarkerSemiBold")
            };
            riskDescriptionLabel.SetBinding(Label.TextProperty, "RiskDescription");
            summaryGrid.Children.Add(riskDescriptionLabel);

            var premiumStack = new StackLayout { Orientation = StackOrientation.Vertical };
            Grid.SetColumn(premiumStack, 2);
            var premiumHeadingLabel = new Label
            {
                HorizontalOptions = LayoutOptions.End,
                Style = (Style)GetStaticResource("SmallSecondaryDarkerLight"),
                Text = "Premium"
            };
            premiumStack.Children.Add(premiumHeadingLabel);
            var premiumLabel = new CurrencyLabel
            {
                HorizontalOptions = LayoutOptions.End,
                Style = (Style)GetStaticResource("SmallSecondaryDarkerSemiBold")
            };
            premiumLabel.SetBinding(Label.TextProperty, "RiskPremium");
            premiumStack.Children.Add(premiumLabel);
            summaryGrid.Children.Add(premiumStack);

            var newClaimButton = new OUTGradientButton
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = (Style)GetStaticResource("PrimaryButton")
            };
            Grid.SetRow(newClaimButton, 1);
            newClaimButton.SetValue(OUTGradientButton.PaddingProperty, new Thickness(8));
            newClaimButton.SetBinding(Button.CommandProperty, "SubmitClaimCommand");
            newClaimButton.SetValue(Button.TextProperty, "NEW CLAIM");
            summaryGrid.Children.Add(newClaimButton);

            var makeChangeButton = new OUTGradientButton
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Style = (Style)GetStaticResource("PrimaryButton")
            };
            Grid.SetRow(makeChangeButton, 1);
            Grid.SetColumn(makeChangeButton, 2);
            makeChangeButton.SetValue(OUTGradientButton.PaddingProperty, new Thickness(8));
            makeChangeButton.SetBinding(Button.CommandProperty, "RequestAChangeCommand");
            makeChangeButton.SetValue(Button.TextProperty, "MAKE A CHANGE");
            summaryGrid.Children.Add(makeChangeButton);

            var summaryCard = new MaterialCard
            {
                Margin = new Thickness(10),
                Padding = new Thickness(0),
                BackgroundColor = Color.White,
                CornerRadius = 10f,
                Content = summaryGrid
            };
            contentStack.Children.Add(summaryCard);

            // Pet details
            var detailsGrid = new DisplayGrid();
            for (var row = 0; row < 12; row++)
                detailsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var petNameField = new DisplayField();
            Grid.SetRow(petNameField, 0);
            Grid.SetColumn(petNameField, 0);
            petNameField.SetValue(DisplayField.HeadingProperty, "Pet's name");
            petNameField.SetBinding(DisplayField.TextProperty, "Information.RiskType");
            detailsGrid.Children.Add(petNameField);

            var editPetNameGrid = new Grid
            {
                AutomationId = "btnEditPetName",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            Grid.SetRow(editPetNameGrid, 0);
            Grid.SetColumn(editPetNameGrid, 1);
            editPetNameGrid.SetBinding(VisualElement.IsEnabledProperty, "Information.MicrochipEditable");
            var editPetNameTap = new TapGestureRecognizer();
            editPetNameTap.SetBinding(TapGestureRecognizer.CommandProperty, "UpdatePetNameCommand");
            editPetNameGrid.GestureRecognizers.Add(editPetNameTap);
            var editPetNameLabel = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Style = (Style)GetStaticResource("OUTCardSubheadingPurple"),
                Text = "Update",
                TextColor = (Color)GetStaticResource("OUTPetUpdateGreen"),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(editPetNameLabel, 1);
            editPetNameGrid.Children.Add(editPetNameLabel);
            var editPetNameArrow = new Image
            {
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = "icon_green_arrow",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 8
            };
            Grid.SetColumn(editPetNameArrow, 2);
            editPetNameGrid.Children.Add(editPetNameArrow);
            detailsGrid.Children.Add(editPetNameGrid);

            var petNameSeparator = new BoxView();
            Grid.SetRow(petNameSeparator, 1);
            Grid.SetColumnSpan(petNameSeparator, 2);
            detailsGrid.Children.Add(petNameSeparator);

            var planTypeField = new DisplayField();
            Grid.SetRow(planTypeField, 2);
            Grid.SetColumn(planTypeField, 0);
            planTypeField.SetValue(DisplayField.HeadingProperty, "Plan type");
            planTypeField.SetBinding(DisplayField.TextProperty, "Information.CoverType");
            detailsGrid.Children.Add(planTypeField);

            var annualLimitStack = new StackLayout { Orientation = StackOrientation.Vertical };
            Grid.SetRow(annualLimitStack, 2);
            Grid.SetColumn(annualLimitStack, 1);
            var annualLimitHeadingStack = new StackLayout { Orientation = StackOrientation.Horizontal };
            var annualLimitHeadingLabel = new Label
            {
                Style = (Style)GetStaticResource("NanoTertiaryDark"),
                Text = "Annual claims limit"
            };
            annualLimitHeadingStack.Children.Add(annualLimitHeadingLabel);
            var annualLimitInfoImage = new Image
            {
                Margin = new Thickness(0, -2, 0, 0),
                HeightRequest = 13,
                Source = "icon_info_green",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 13
            };
            var annualLimitInfoTap = new TapGestureRecognizer();
            annualLimitInfoTap.SetBinding(TapGestureRecognizer.CommandProperty, "ShowTooltipCommand");
            annualLimitInfoTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, "AnnualClaimsLimitToolTipCode");
            annualLimitInfoImage.GestureRecognizers.Add(annualLimitInfoTap);
            annualLimitHeadingStack.Children.Add(annualLimitInfoImage);
            annualLimitStack.Children.Add(annualLimitHeadingStack);
            var annualLimitLabel = new CurrencyLabel
            {
                AutomationId = "lblOverallAnnualLimit",
                MinimumHeightRequest = 36,
                Style = (Style)GetStaticResource("OUTCardSubheadingPurple")
            };
            annualLimitLabel.SetBinding(Label.TextProperty, new Binding("Information.OverallAnnualLimit", converter: (IValueConverter)GetStaticResource("DecimalToCurrencyStringConverter")));
            annualLimitStack.Children.Add(annualLimitLabel);
            detailsGrid.Children.Add(annualLimitStack);

            var planTypeSeparator = new BoxView();
            Grid.SetRow(planTypeSeparator, 3);
            Grid.SetColumnSpan(planTypeSeparator, 2);
            detailsGrid.Children.Add(planTypeSeparator);

            var sterilisationField = new DisplayField { AutomationId = "lblSterilizationStatus" };
            Grid.SetRow(sterilisationField, 4);
            Grid.SetColumn(sterilisationField, 0);
            sterilisationField.SetValue(DisplayField.HeadingProperty, "Sterilisation Status");
            sterilisationField.SetBinding(DisplayField.TextProperty, "SterilizationStatus");
            detailsGrid.Children.Add(sterilisationField);

            var sterilisationSeparator = new BoxView();
            Grid.SetRow(sterilisationSeparator, 5);
            Grid.SetColumnSpan(sterilisationSeparator, 2);
            sterilisationSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCheckersPetProduct", converter: (IValueConverter)GetStaticResource("InverseBooleanConverter")));
            detailsGrid.Children.Add(sterilisationSeparator);

            var microchipField = new DisplayField();
            Grid.SetRow(microchipField, 6);
            Grid.SetColumn(microchipField, 0);
            microchipField.SetValue(DisplayField.HeadingProperty, "Microchip/Tattoo number");
            microchipField.SetBinding(DisplayField.TextProperty, "MicroChipNumber");
            microchipField.Triggers.Add(new DataTrigger(typeof(DisplayField))
            {
                Binding = new Binding("MicroChipNumber"),
                Value = "Required",
                Setters =
                {
                    new Setter { Property = DisplayField.TextColorProperty, Value = GetStaticResource("OUTRed") }
                }
            });
            detailsGrid.Children.Add(microchipField);

            var editMicrochipGrid = new Grid
            {
                AutomationId = "btnEditMicrochip",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            Grid.SetRow(editMicrochipGrid, 6);
            Grid.SetColumn(editMicrochipGrid, 1);
            var editMicrochipTap = new TapGestureRecognizer();
            editMicrochipTap.SetBinding(TapGestureRecognizer.CommandProperty, "EditMicrochipNumberCommand");
            editMicrochipGrid.GestureRecognizers.Add(editMicrochipTap);
            var editMicrochipLabel = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Style = (Style)GetStaticResource("OUTCardSubheadingPurple"),
                Text = "Update",
                TextColor = (Color)GetStaticResource("OUTPetUpdateGreen"),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(editMicrochipLabel, 1);
            editMicrochipGrid.Children.Add(editMicrochipLabel);
            var editMicrochipArrow = new Image
            {
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Source = "icon_green_arrow",
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 8
            };
            Grid.SetColumn(editMicrochipArrow, 2);
            editMicrochipGrid.Children.Add(editMicrochipArrow);
            detailsGrid.Children.Add(editMicrochipGrid);

            var microchipSeparator = new BoxView();
            Grid.SetRow(microchipSeparator, 7);
            Grid.SetColumnSpan(microchipSeparator, 2);
            microchipSeparator.Triggers.Add(new DataTrigger(typeof(BoxView))
            {
                Binding = new Binding("Information.Microchipped"),
                Value = MicrochippedType.PetV1AddMicrochipReminder,
                Setters =
                {
                    new Setter { Property = VisualElement.IsVisibleProperty, Value = false }
                }
            });
            microchipSeparator.Triggers.Add(new DataTrigger(typeof(BoxView))
            {
                Binding = new Binding("Information.Microchipped"),
                Value = MicrochippedType.PetMicrochipped,
                Setters =
                {
                    new Setter { Property = VisualElement.IsVisibleProperty, Value = false }
                }
            });
            detailsGrid.Children.Add(microchipSeparator);

            var bodyScoreTopSeparator = new BoxView();
            Grid.SetRow(bodyScoreTopSeparator, 9);
            Grid.SetColumnSpan(bodyScoreTopSeparator, 2);
            bodyScoreTopSeparator.SetBinding(VisualElement.IsVisibleProperty, "HasBodyScore");
            detailsGrid.Children.Add(bodyScoreTopSeparator);

            var bodyScoreField = new DisplayField { AutomationId = "lblBodyScore" };
            Grid.SetRow(bodyScoreField, 10);
            Grid.SetColumn(bodyScoreField, 0);
            bodyScoreField.SetValue(DisplayField.HeadingProperty, "Body Score");
            bodyScoreField.SetBinding(DisplayField.TextProperty, "BodyScore");
            bodyScoreField.SetBinding(VisualElement.IsVisibleProperty, "HasBodyScore");
            detailsGrid.Children.Add(bodyScoreField);

            var bodyScoreBottomSeparator = new BoxView();
            Grid.SetRow(bodyScoreBottomSeparator, 11);
            Grid.SetColumnSpan(bodyScoreBottomSeparator, 2);
            bodyScoreBottomSeparator.SetBinding(VisualElement.IsVisibleProperty, "HasBodyScore");
            detailsGrid.Children.Add(bodyScoreBottomSeparator);

            contentStack.Children.Add(detailsGrid);

            // Annual benefits
            var annualBenefitsHeading = new Label
            {
                Margin = new Thickness(0, 15, 0, 15),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Style = (Style)GetStaticResource("OUTCardHeadingPurpleRegular"),
                Text = "AVAILABLE ANNUAL BENEFITS"
            };
            contentStack.Children.Add(annualBenefitsHeading);

            var balanceGrid = new DisplayGrid();
            for (var row = 0; row < 4; row++)
                balanceGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var balanceHeadingLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Center,
                Style = (Style)GetStaticResource("OUTCardHeadingPurple"),
                Text = "Your remaining claims balance:",
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(balanceHeadingLabel, 0);
            Grid.SetColumnSpan(balanceHeadingLabel, 2);
            balanceGrid.Children.Add(balanceHeadingLabel);

            var balanceAmountGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Center,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            Grid.SetRow(balanceAmountGrid, 1);
            Grid.SetColumnSpan(balanceAmountGrid, 2);
            var availableBalanceLabel = new CurrencyLabel
            {
                HorizontalOptions = LayoutOptions.End,
                Style = (Style)GetStaticResource("OUTMicroDetailGreenBold"),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(availableBalanceLabel, 0);
            availableBalanceLabel.SetBinding(Label.TextProperty, new Binding("Information.OverallAvailableBalance", converter: (IValueConverter)GetStaticResource("DecimalToCurrencyStringConverter")));
            balanceAmountGrid.Children.Add(availableBalanceLabel);
            var ofLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                Style = (Style)GetStaticResource("OUTMicroDetailVeryDarkPurple"),
                Text = "of",
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(ofLabel, 1);
            balanceAmountGrid.Children.Add(ofLabel);
            var overallClaimLimitLabel = new CurrencyLabel
            {
                AutomationId = "lblOverallClaimLimit",
                HorizontalOptions = LayoutOptions.Start,
                Style = (Style)GetStaticResource("OUTMicroDetailVeryDarkPurple"),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(overallClaimLimitLabel, 2);
            overallClaimLimitLabel.SetBinding(Label.TextProperty, new Binding("Information.OverallAnnualLimit", converter: (IValueConverter)GetStaticResource("DecimalToCurrencyStringConverter")));
            balanceAmountGrid.Children.Add(overallClaimLimitLabel);
            balanceGrid.Children.Add(balanceAmountGrid);

            var anniversaryGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.Center,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };
            Grid.SetRow(anniversaryGrid, 3);
            Grid.SetColumnSpan(anniversaryGrid, 2);
            var anniversaryHeadingLabel = new Label
            {
                HorizontalOptions = LayoutOptions.End,
                Style = (Style)GetStaticResource("OUTMicroDetailVeryDarkPurple"),
                Text = "Policy anniversary date:",
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(anniversaryHeadingLabel, 0);
            anniversaryHeadingLabel.SetBinding(VisualElement.IsVisibleProperty, "DisplayPolicyAnniversaryDate");
            anniversaryGrid.Children.Add(anniversaryHeadingLabel);
            var anniversaryDateLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                Style = (Style)GetStaticResource("OUTMicroDetailVeryDarkPurpleBold"),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(anniversaryDateLabel, 1);
            anniversaryDateLabel.SetBinding(VisualElement.IsVisibleProperty, "DisplayPolicyAnniversaryDate");
            anniversaryDateLabel.SetBinding(Label.TextProperty, "PolicyAnniversaryDate");
            anniversaryGrid.Children.Add(anniversaryDateLabel);
            balanceGrid.Children.Add(anniversaryGrid);

            contentStack.Children.Add(balanceGrid);

            var benefitsContainer = new StackLayout
            {
                Padding = new Thickness(0),
                BackgroundColor = (Color)GetStaticResource("PageBackground"),
                Spacing = 0
            };
            var benefitsList = new StackLayout
            {
                Padding = new Thickness(15, 0, 15, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            benefitsList.SetBinding(BindableLayout.ItemsSourceProperty, "Benefits");
            benefitsContainer.Children.Add(benefitsList);

            // Additional benefits
            var additionalBenefitsSection = new StackLayout();
            additionalBenefitsSection.SetBinding(VisualElement.IsVisibleProperty, new Binding("AdditionalBenefits", converter: (IValueConverter)GetStaticResource("IsNotEmptyListConverter")));
            var additionalBenefitsHeading = new Label
            {
                Margin = new Thickness(0, 15, 0, 15),
                HorizontalOptions = LayoutOptions.Center,
                Style = (Style)GetStaticResource("OUTCardHeadingPurpleRegular"),
                Text = "AVAILABLE OTHER COVER BENEFITS"
            };
            additionalBenefitsHeading.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCheckersPetProduct", converter: (IValueConverter)GetStaticResource("InverseBooleanConverter")));
            additionalBenefitsSection.Children.Add(additionalBenefitsHeading);
            var additionalBenefitsContainer = new StackLayout
            {
                Padding = new Thickness(0),
                BackgroundColor = (Color)GetStaticResource("PageBackground"),
                Spacing = 0
            };
            var additionalBenefitsList = new StackLayout
            {
                Padding = new Thickness(15, 0, 15, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            additionalBenefitsList.SetBinding(BindableLayout.ItemsSourceProperty, "AdditionalBenefits");
            additionalBenefitsContainer.Children.Add(additionalBenefitsList);
            additionalBenefitsSection.Children.Add(additionalBenefitsContainer);

            var scrollView = new ScrollView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(scrollView, 0);

            var rootGrid = new Grid
            {
                BackgroundColor = (Color)GetStaticResource("OUTBenefitsHeadingBackgroundGrey"),
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                }
            };

            BindableLayout.SetItemTemplate(benefitsList, CreateBenefitTemplate());
            contentStack.Children.Add(benefitsContainer);

            BindableLayout.SetItemTemplate(additionalBenefitsList, new DataTemplate(new BenefitLimitTemplate(this).LoadDataTemplate));
            contentStack.Children.Add(additionalBenefitsSection);

            scrollView.Content = contentStack;
            rootGrid.Children.Add(scrollView);
            Content = rootGrid;
        }

        /// <summary>
        /// Every key the page asks for must already exist in the application resources and hold the
        /// type its caller casts to.
        /// </summary>
        private static object GetStaticResource(string key)
        {
            return Application.Current.Resources[key];
        }
    }
}
