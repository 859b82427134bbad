/*
 * Builds, in code, a claim page that asks about other people and animals involved, and binds
 * answers, detail lists, errors and buttons to view-model members by name.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Controls.Progress;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using XF.Material.Forms.UI;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
	public partial class VehicleIncidentOtherPartiesView : ContentPage
    {
        // The named elements, set once the page is built.
        private VehicleIncidentOtherPartiesView VehicleIncidentOtherPartiesPage;
        private StackLayout Container;

        private void InitializeComponent()
        {
            var contactItem = new ToolbarItem
            {
                Name = "Contact",
                IconImageSource = ImageSource.FromFile("icon_phone_purpleoutline")
            };
            contactItem.SetBinding(MenuItem.CommandProperty, "CallCaltazoCommand");

            var progress = new ProgressControl();
            progress.SetValue(ProgressControl.ProgressProperty, 0.3);

            var introLabel = new Label
            {
                FontFamily = (string)FindResource("OUTFontLight"),
                FontSize = 14,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                Text = "Tell us who else was involved in the accident.",
                TextColor = (Color)FindResource("SecondaryDarker"),
                VerticalOptions = LayoutOptions.StartAndExpand
            };

            var peopleBadge = new NumberedBadgeControl
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start
            };
            peopleBadge.SetValue(NumberedBadgeControl.NumberProperty, 1);
            Grid.SetColumn(peopleBadge, 0);

            var regularDriverSpan = new Span();
            regularDriverSpan.SetBinding(Span.TextProperty, "RegularDriver");
            var peopleQuestionLabel = new Label
            {
                Style = (Style)FindResource("RegularSecondaryDarkerSemiBold"),
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span { Text = "Were there any other people (vehicle drivers/property owners), other than " },
                        regularDriverSpan,
                        new Span { Text = " involved in the accident?" }
                    }
                }
            };
            Grid.SetColumn(peopleQuestionLabel, 1);

            var peopleQuestionGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                Margin = new Thickness(0, 10, 0, 0)
            };
            peopleQuestionGrid.Children.Add(peopleBadge);
            peopleQuestionGrid.Children.Add(peopleQuestionLabel);

            var peopleYesNo = new YesNoControl();
            peopleYesNo.SetBinding(YesNoControl.NoCommandProperty, "ToggleIsOtherPeopleInvolvedInAccidentNoCommand");
            peopleYesNo.SetBinding(YesNoControl.YesCommandProperty, "ToggleIsOtherPeopleInvolvedInAccidentYesCommand");
            var peopleAnswerField = new SimpleFormField { Content = peopleYesNo };
            peopleAnswerField.SetBinding(SimpleFormField.ErrorTextProperty, "Errors[SelectedOtherParties]");

            var peopleDetailsPrompt = new Label
            {
                Style = (Style)FindResource("RegularSecondaryDarker"),
                Text = "Please provide the vehicle driver/property owner details."
            };
            peopleDetailsPrompt.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedOtherParties") { TargetNullValue = "false" });

            var personCountLabel = new Label
            {
                FontSize = 12,
                Style = (Style)FindResource("MediumSecondaryDarkerLight"),
                Text = "Other person (1 of 1)"
            };
            var personAddDetailsLabel = new Label
            {
                FontSize = 16,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)FindResource("MediumSecondaryDarkerLight"),
                Text = "Please add details",
                TextColor = (Color)FindResource("TertiaryLight"),
                VerticalTextAlignment = TextAlignment.Center
            };
            var personAddDetailsRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { personAddDetailsLabel, new Image { Source = "RightArrow" } }
            };
            var personEmptyContent = new StackLayout
            {
                Children = { personCountLabel, personAddDetailsRow }
            };
            var addPersonTap = new TapGestureRecognizer();
            addPersonTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AddNewPersonCommand", source: this));
            personEmptyContent.GestureRecognizers.Add(addPersonTap);
            var personEmptyFrame = new Frame
            {
                BorderColor = (Color)FindResource("TertiaryLight"),
                CornerRadius = 10,
                HasShadow = false,
                Content = personEmptyContent
            };

            var peopleList = new StackLayout();
            peopleList.SetBinding(BindableLayout.ItemsSourceProperty, "PartyDetail.OtherPeopleInvolvedInAccidentDetails");
            BindableLayout.SetEmptyView(peopleList, personEmptyFrame);
            BindableLayout.SetItemTemplate(peopleList, new DataTemplate(LoadOtherPersonItemTemplate));

            var addAnotherPerson = new StackLayout
            {
                Margin = new Thickness(0, 10, 0, 0),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 10,
                Children =
                {
                    new Image { Source = "icon_member_add_button_transparent" },
                    new Label
                    {
                        FontSize = 14,
                        Style = (Style)FindResource("OUTMicroDetailGreen"),
                        Text = "Add another person",
                        TextDecorations = TextDecorations.Underline,
                        VerticalTextAlignment = TextAlignment.Center
                    }
                }
            };
            addAnotherPerson.SetBinding(VisualElement.IsVisibleProperty, new Binding(
                "PartyDetail.OtherPeopleInvolvedInAccidentDetails.Count",
                converter: (IValueConverter)FindResource("GreaterOrEqualConverter"),
                converterParameter: "1") { FallbackValue = "False" });
            var addAnotherPersonTap = new TapGestureRecognizer();
            addAnotherPersonTap.SetBinding(TapGestureRecognizer.CommandProperty, "AddNewPersonCommand");
            addAnotherPerson.GestureRecognizers.Add(addAnotherPersonTap);

            var peopleDetailsField = new SimpleFormField
            {
                HorizontalOptions = LayoutOptions.Fill,
                Content = new StackLayout
                {
                    Margin = new Thickness(0, 0, 0, 5),
                    Children = { peopleList, addAnotherPerson }
                }
            };
            peopleDetailsField.SetBinding(SimpleFormField.ErrorTextProperty, "Errors[OtherPersonError1]");
            peopleDetailsField.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedOtherParties") { TargetNullValue = "false" });

            var animalBadge = new NumberedBadgeControl
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start
            };
            animalBadge.SetValue(NumberedBadgeControl.NumberProperty, 2);
            Grid.SetColumn(animalBadge, 0);

            var animalQuestionLabel = new Label
            {
                Style = (Style)FindResource("RegularSecondaryDarkerSemiBold"),
                Text = "Were any animals involved in this accident?"
            };
            Grid.SetColumn(animalQuestionLabel, 1);

            var animalQuestionGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                Margin = new Thickness(0, 10, 0, 0)
            };
            animalQuestionGrid.Children.Add(animalBadge);
            animalQuestionGrid.Children.Add(animalQuestionLabel);

            var animalYesNo = new YesNoControl();
            animalYesNo.SetBinding(YesNoControl.NoCommandProperty, "ToggleIsOtherAnimalInvolvedInAccidentNoCommand");
            animalYesNo.SetBinding(YesNoControl.YesCommandProperty, "ToggleIsOtherAnimalInvolvedInAccidentYesCommand");
            var animalAnswerField = new SimpleFormField { Content = animalYesNo };
            animalAnswerField.SetBinding(SimpleFormField.ErrorTextProperty, "Errors[SelectedOtherAnimalsParties]");

            var animalOwnerLabel = new Label
            {
                FontSize = 12,
                Style = (Style)FindResource("MediumSecondaryDarkerLight"),
                Text = "Animal owner"
            };
            var animalAddDetailsLabel = new Label
            {
                FontSize = 16,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)FindResource("MediumSecondaryDarkerLight"),
                Text = "Please add details",
                TextColor = (Color)FindResource("TertiaryLight"),
                VerticalTextAlignment = TextAlignment.Center
            };
            var animalAddDetailsRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { animalAddDetailsLabel, new Image { Source = "RightArrow" } }
            };
            var animalEmptyFrame = new Frame
            {
                BorderColor = (Color)FindResource("TertiaryLight"),
                CornerRadius = 10,
                HasShadow = false,
                Content = new StackLayout
                {
                    Children = { animalOwnerLabel, animalAddDetailsRow }
                }
            };
            var addAnimalTap = new TapGestureRecognizer();
            addAnimalTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AddPersonAnimalCommand", source: this));
            animalEmptyFrame.GestureRecognizers.Add(addAnimalTap);

            var animalList = new StackLayout();
            animalList.SetBinding(BindableLayout.ItemsSourceProperty, "PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails");
            BindableLayout.SetEmptyView(animalList, animalEmptyFrame);
            BindableLayout.SetItemTemplate(animalList, new DataTemplate(LoadOtherAnimalItemTemplate));

            var addAnotherAnimalOwner = new StackLayout
            {
                Margin = new Thickness(0, 10, 0, 0),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 10,
                Children =
                {
                    new Image { Source = "icon_member_add_button_transparent" },
                    new Label
                    {
                        FontSize = 14,
                        Style = (Style)FindResource("OUTMicroDetailGreen"),
                        Text = "Add another person",
                        TextDecorations = TextDecorations.Underline,
                        VerticalTextAlignment = TextAlignment.Center
                    }
                }
            };
            addAnotherAnimalOwner.SetBinding(VisualElement.IsVisibleProperty, new Binding(
                "PartyDetail.OtherPeopleAnimalInvolvedInAccidentDetails.Count",
                converter: (IValueConverter)FindResource("GreaterOrEqualConverter"),
                converterParameter: "1") { FallbackValue = "False" });
            var addAnotherAnimalOwnerTap = new TapGestureRecognizer();
            addAnotherAnimalOwnerTap.SetBinding(TapGestureRecognizer.CommandProperty, "AddNewPersonAnimalCommand");
            addAnotherAnimalOwner.GestureRecognizers.Add(addAnotherAnimalOwnerTap);

            var animalDetailsField = new SimpleFormField
            {
                Content = new StackLayout
                {
                    Margin = new Thickness(0, 10, 0, 0),
                    Children = { animalList, addAnotherAnimalOwner }
                }
            };
            animalDetailsField.SetValue(SimpleFormField.ShowLabelProperty, false);
            animalDetailsField.SetBinding(SimpleFormField.ErrorTextProperty, "Errors[OtherPersonError2]");
            animalDetailsField.SetBinding(VisualElement.IsVisibleProperty, new Binding("SelectedOtherAnimalsParties") { TargetNullValue = "false" });

            var container = new StackLayout
            {
                Padding = new Thickness(20, 10),
                Children =
                {
                    introLabel,
                    peopleQuestionGrid,
                    peopleAnswerField,
                    peopleDetailsPrompt,
                    peopleDetailsField,
                    animalQuestionGrid,
                    animalAnswerField,
                    new StackLayout(),
                    animalDetailsField
                }
            };

            var backButton = new Button
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)FindResource("OUTSecondaryButtonPurple"),
                Text = "BACK"
            };
            backButton.SetBinding(Button.CommandProperty, "BackCommand");

            var continueButton = new Button
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Style = (Style)FindResource("OUTPrimaryButtonGreen"),
                Text = "CONTINUE"
            };
            continueButton.SetBinding(Button.CommandProperty, "ContinueCommand");
            Grid.SetColumn(continueButton, 1);

            var buttonGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                ColumnSpacing = 10,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto }
                },
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            buttonGrid.Children.Add(backButton);
            buttonGrid.Children.Add(continueButton);

            var buttonCard = new MaterialCard
            {
                BackgroundColor = (Color)FindResource("CardBackground"),
                CornerRadius = 10,
                HasShadow = true,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Content = buttonGrid
            };
            buttonCard.SetValue(MaterialCard.ElevationProperty, 4d);

            var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("VehicleIncidentOtherPartiesPage", this);
            if (StyleId == null)
            {
                StyleId = "VehicleIncidentOtherPartiesPage";
            }
            nameScope.RegisterName("Container", container);
            if (container.StyleId == null)
            {
                container.StyleId = "Container";
            }
            VehicleIncidentOtherPartiesPage = this;
            Container = container;

            Title = "Submit a claim";
            ToolbarItems.Add(contactItem);
            Content = new ScrollView
            {
                Content = new StackLayout
                {
                    Children = { progress, container, buttonCard }
                }
            };
        }

        /// <summary>
        /// Reads shared styles, colors and converters from the running application's resources, so
        /// Application.Current must exist before the page is built.
        /// </summary>
        private static object FindResource(string key)
        {
            return Application.Current.Resources[key];
        }
    }
}
