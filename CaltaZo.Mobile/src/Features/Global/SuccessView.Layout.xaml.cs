/*
 * Builds the success page in code, binding every element by property name to its binding context;
 * ShowNumberedMessage switches between the numbered and plain message layouts.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Controls;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using iOSPage = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;

namespace CaltaZo.Mobile.Features.Global
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuccessView : ContentPage
    {
        private static T FindResource<T>(string key)
        {
            // A missing key or a value of another type throws here, so every resource named below
            // must exist in the application resources.
            return (T)Application.Current.Resources[key];
        }

        private void InitializeComponent()
        {
            this.SetBinding(TitleProperty, "PageTitle");
            SetValue(iOSPage.UseSafeAreaProperty, true);
            BackgroundColor = FindResource<Color>("PageBackground");
            this.SetBinding(NavigationPage.HasNavigationBarProperty, "HasNavigationBar");

            var rootLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // Header shown when the navigation bar is hidden
            var headerGrid = new Grid { Margin = new Thickness(0, 10, 0, 0) };
            headerGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasNavigationBar", converter: FindResource<IValueConverter>("InverseBooleanConverter")));
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var headerTitle = new Label
            {
                Margin = new Thickness(20, 0, 0, 0),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Style = FindResource<Style>("SecondaryDarkerNavbarTitle")
            };
            Grid.SetColumn(headerTitle, 1);
            headerTitle.SetBinding(Label.TextProperty, "PageTitle");
            headerGrid.Children.Add(headerTitle);

            var closeImage = new Image
            {
                Margin = new Thickness(0, 0, 10, 0),
                HorizontalOptions = LayoutOptions.End,
                Source = "icon_cross"
            };
            Grid.SetColumn(closeImage, 2);
            closeImage.SetValue(IconTintColorEffect.TintColorProperty, FindResource<Color>("SecondaryDarker"));
            closeImage.SetBinding(VisualElement.IsVisibleProperty, "ShowCross");
            var closeTap = new TapGestureRecognizer();
            closeTap.SetBinding(TapGestureRecognizer.CommandProperty, "SecondaryButtonCommand");
            closeImage.GestureRecognizers.Add(closeTap);
            headerGrid.Children.Add(closeImage);

            var callImage = new Image
            {
                Margin = new Thickness(0, 0, 10, 0),
                HorizontalOptions = LayoutOptions.End,
                Source = "icon_phone_purpleoutline"
            };
            Grid.SetColumn(callImage, 2);
            callImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowCross", converter: FindResource<IValueConverter>("InverseBooleanConverter")));
            var callTap = new TapGestureRecognizer();
            callTap.SetBinding(TapGestureRecognizer.CommandProperty, "CallCaltazo");
            callImage.GestureRecognizers.Add(callTap);
            headerGrid.Children.Add(callImage);

            rootLayout.Children.Add(headerGrid);

            // Main content
            var contentLayout = new StackLayout
            {
                Margin = new Thickness(0, 50, 0, 0),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 25,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };

            var successImage = new Image
            {
                HeightRequest = 70,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 70
            };
            successImage.SetBinding(Image.SourceProperty, "Image");
            contentLayout.Children.Add(successImage);

            var headingLabel = new Label
            {
                Margin = new Thickness(0, 0, 0, 10),
                AutomationId = "lblSuccess",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = FindResource<Style>("LargeSecondaryBold"),
                VerticalOptions = LayoutOptions.Center
            };
            headingLabel.SetBinding(Label.TextProperty, "Heading");
            contentLayout.Children.Add(headingLabel);

            // Numbered message layout
            var numberedLayout = new StackLayout();
            numberedLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowNumberedMessage");

            var numberTitleLabel = new Label
            {
                Margin = new Thickness(0, 0, 0, 20),
                HorizontalTextAlignment = TextAlignment.Center,
                LineHeight = 1.2,
                Style = FindResource<Style>("RegularTertiaryBold"),
                VerticalTextAlignment = TextAlignment.Center
            };
            numberTitleLabel.SetBinding(Label.TextProperty, "NumberTitle");
            numberedLayout.Children.Add(numberTitleLabel);

            var firstStepLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            var firstStepImage = new Image
            {
                Margin = new Thickness(22, 0, 10, 0),
                Aspect = Aspect.Fill,
                HeightRequest = 30,
                Source = "icon_refer_number_one",
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = 30
            };
            firstStepLayout.Children.Add(firstStepImage);
            var firstStepLabel = new Label
            {
                Margin = new Thickness(0, 0, 10, 10),
                HorizontalTextAlignment = TextAlignment.Start,
                LineHeight = 1.2,
                Style = FindResource<Style>("RegularTertiaryLight"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            firstStepLabel.SetBinding(Label.TextProperty, "Message");
            firstStepLayout.Children.Add(firstStepLabel);
            numberedLayout.Children.Add(firstStepLayout);

            var secondStepLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            secondStepLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowSecondaryMessage");
            var secondStepImage = new Image
            {
                Margin = new Thickness(22, 0, 10, 0),
                Aspect = Aspect.Fill,
                HeightRequest = 30,
                Source = "icon_refer_number_two",
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = 30
            };
            secondStepLayout.Children.Add(secondStepImage);
            var secondStepLabel = new Label
            {
                Margin = new Thickness(0, 0, 10, 10),
                HorizontalTextAlignment = TextAlignment.Start,
                LineHeight = 1.2,
                Style = FindResource<Style>("RegularTertiaryLight"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            secondStepLabel.SetBinding(Label.TextProperty, "SecondaryMessage");
            secondStepLayout.Children.Add(secondStepLabel);
            numberedLayout.Children.Add(secondStepLayout);

            var numberedReferenceLayout = new StackLayout
            {
                Margin = new Thickness(65, 0, 0, 10),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            numberedReferenceLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowReferenceNumber");
            var numberedReferenceTitle = new Label
            {
                Style = FindResource<Style>("RegularTertiaryBold"),
                VerticalOptions = LayoutOptions.Center
            };
            numberedReferenceTitle.SetBinding(Label.TextProperty, "ReferenceNumberTitle");
            numberedReferenceLayout.Children.Add(numberedReferenceTitle);
            var numberedReferenceNumber = new Label
            {
                Style = FindResource<Style>("RegularSecondaryBold"),
                VerticalOptions = LayoutOptions.Center
            };
            numberedReferenceNumber.SetBinding(Label.TextProperty, "ReferenceNumber");
            numberedReferenceLayout.Children.Add(numberedReferenceNumber);
            numberedLayout.Children.Add(numberedReferenceLayout);

            var termsLabel = new Label
            {
                Margin = new Thickness(65, 0, 0, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = FindResource<Style>("SmallSecondaryDarkerLight")
            };
            termsLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(".", converter: FindResource<IValueConverter>("IsNotNullConverter")));
            var termsText = new FormattedString();
            var termsLinkSpan = new Span
            {
                Style = FindResource<Style>("SmallSecondaryDarkerLight"),
                Text = "T&Cs ",
                TextColor = FindResource<Color>("Primary"),
                TextDecorations = TextDecorations.Underline
            };
            var termsTap = new TapGestureRecognizer { AutomationId = "btnTermsAndConditions" };
            termsTap.SetBinding(TapGestureRecognizer.CommandProperty, "LinkCommand");
            termsLinkSpan.GestureRecognizers.Add(termsTap);
            termsText.Spans.Add(termsLinkSpan);
            termsText.Spans.Add(new Span { Text = " apply." });
            termsLabel.FormattedText = termsText;
            numberedLayout.Children.Add(termsLabel);

            contentLayout.Children.Add(numberedLayout);

            // Plain message layout
            var plainLayout = new StackLayout();
            plainLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowNumberedMessage", converter: FindResource<IValueConverter>("InverseBooleanConverter")));

            var messagesLayout = new StackLayout { Orientation = StackOrientation.Vertical };
            var messageLabel = new Label
            {
                Margin = new Thickness(10, 0, 10, 10),
                HorizontalTextAlignment = TextAlignment.Center,
                LineHeight = 1.2,
                Style = FindResource<Style>("RegularTertiaryLight"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            messageLabel.SetBinding(Label.TextProperty, "Message");
            messagesLayout.Children.Add(messageLabel);
            var secondaryMessageLabel = new Label
            {
                Margin = new Thickness(10, 0, 10, 10),
                HorizontalTextAlignment = TextAlignment.Center,
                LineHeight = 1.2,
                Style = FindResource<Style>("RegularTertiaryLight"),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            secondaryMessageLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowSecondaryMessage");
            secondaryMessageLabel.SetBinding(Label.TextProperty, "SecondaryMessage");
            messagesLayout.Children.Add(secondaryMessageLabel);
            plainLayout.Children.Add(messagesLayout);

            var referenceLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal
            };
            referenceLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowReferenceNumber");
            var referenceTitle = new Label
            {
                Style = FindResource<Style>("RegularTertiaryBold"),
                VerticalOptions = LayoutOptions.Center
            };
            referenceTitle.SetBinding(Label.TextProperty, "ReferenceNumberTitle");
            referenceLayout.Children.Add(referenceTitle);
            var referenceNumber = new Label
            {
                Style = FindResource<Style>("RegularSecondaryBold"),
                VerticalOptions = LayoutOptions.Center
            };
            referenceNumber.SetBinding(Label.TextProperty, "ReferenceNumber");
            referenceLayout.Children.Add(referenceNumber);
            plainLayout.Children.Add(referenceLayout);

            contentLayout.Children.Add(plainLayout);

            // Contact details
            var contactLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Vertical
            };
            contactLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowContactUs");
            var contactTitle = new Label
            {
                Style = FindResource<Style>("RegularTertiaryLight"),
                VerticalOptions = LayoutOptions.Center
            };
            contactTitle.SetBinding(Label.TextProperty, "ContactUsTitle");
            contactLayout.Children.Add(contactTitle);
            var contactNumber = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Style = FindResource<Style>("RegularSecondaryBold")
            };
            contactNumber.SetBinding(Label.TextProperty, "ContactUsNumber");
            var contactTap = new TapGestureRecognizer();
            contactTap.SetBinding(TapGestureRecognizer.CommandProperty, "ContactUsCalloutCommand");
            contactNumber.GestureRecognizers.Add(contactTap);
            contactLayout.Children.Add(contactNumber);
            contentLayout.Children.Add(contactLayout);

            // Business hours
            var workingHoursLayout = new StackLayout();
            workingHoursLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowWorkingHours");
            var workingHoursTitle = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                Style = FindResource<Style>("RegularSecondaryDarkerLight"),
                Text = "Our business hours are:"
            };
            workingHoursLayout.Children.Add(workingHoursTitle);
            var workingHoursList = new StackLayout();
            workingHoursList.SetBinding(BindableLayout.ItemsSourceProperty, "WorkingHours");
            BindableLayout.SetItemTemplate(workingHoursList, CreateItemTemplate());
            workingHoursLayout.Children.Add(workingHoursList);
            contentLayout.Children.Add(workingHoursLayout);

            rootLayout.Children.Add(contentLayout);

            // Buttons
            Thickness buttonsPadding;
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    buttonsPadding = new Thickness(30, 0, 30, 34);
                    break;
                case Device.iOS:
                    buttonsPadding = new Thickness(30, 0, 30, 10);
                    break;
                default:
                    buttonsPadding = default(Thickness);
                    break;
            }

            var buttonsLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.EndAndExpand,
                Padding = buttonsPadding
            };

            var continueButton = new OUTGradientButton
            {
                AutomationId = "btnFinished",
                CornerRadius = 10,
                HorizontalOptions = LayoutOptions.Fill,
                Style = FindResource<Style>("OUTPrimaryButtonGreenGradient")
            };
            continueButton.SetBinding(Button.CommandProperty, "ContinueCommand");
            continueButton.SetBinding(Button.TextProperty, "ContinueButtonText");
            buttonsLayout.Children.Add(continueButton);

            var secondaryButton = new OUTGradientButton
            {
                AutomationId = "btnNext",
                CornerRadius = 10,
                HorizontalOptions = LayoutOptions.Fill,
                Style = FindResource<Style>("SecondaryButtonOutline")
            };
            secondaryButton.SetBinding(Button.CommandProperty, "SecondaryButtonCommand");
            secondaryButton.SetBinding(VisualElement.IsVisibleProperty, "HasSecondaryButton");
            secondaryButton.SetBinding(Button.TextProperty, "SecondaryButtonText");
            buttonsLayout.Children.Add(secondaryButton);

            rootLayout.Children.Add(buttonsLayout);

            Content = rootLayout;
        }
    }
}
