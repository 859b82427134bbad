/*
 * Builds the view for one diagnosis row in code, for use as a list item template on this treatment
 * details page. Each row shows a title-cased heading from the item's Extra, a Value line and a
 * trash icon, with a thin gray divider below. Styles, converters and colors come through
 * GetResource, which checks the page's resources before the application's. A tap on the row runs
 * the page view model's delete command with the row's item.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    public partial class PetVisitsTreatmentDetailsView : ContentPage
    {
        /// <summary>
        /// Returns a new view tree on each call, so each row gets its own labels and gesture
        /// instead of sharing one instance.
        /// </summary>
        private object LoadDataTemplate()
        {
            var titleLabel = new Label
            {
                Style = (Style)GetResource("RegularSecondaryDarkerSemiBold"),
                VerticalTextAlignment = TextAlignment.Center
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding
            {
                Path = "Extra",
                Converter = (IValueConverter)GetResource("TextToTitleCaseConverter")
            });

            var valueLabel = new Label
            {
                FontSize = 14,
                Style = (Style)GetResource("RegularTertiary"),
                VerticalTextAlignment = TextAlignment.Center
            };
            // Visibility comes from Value passed through the converter, so the Value line can be
            // hidden without the title moving.
            valueLabel.SetBinding(IsVisibleProperty, new Binding
            {
                Path = "Value",
                Converter = (IValueConverter)GetResource("IsNotEmptyStringConverter")
            });
            valueLabel.SetBinding(Label.TextProperty, new Binding
            {
                Path = "Value"
            });

            var deleteLabel = new Label
            {
                FontSize = 20,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)GetResource("OUTLegacyIconLabel"),
                Text = Icons.TrashCan,
                TextColor = (Color)GetResource("Primary"),
                VerticalOptions = LayoutOptions.Fill,
                VerticalTextAlignment = TextAlignment.Center
            };
            // The inner StackLayout has no column set and stays in column 0, leaving column 1 for
            // the icon.
            Grid.SetColumn(deleteLabel, 1);

            var deleteGesture = new TapGestureRecognizer();
            // The source is the page because the row's own BindingContext is the diagnosis item,
            // which does not hold the command.
            deleteGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(path: "BindingContext.DeleteDiagnosisCommand", source: this));
            // "." passes the whole bound item, so the command learns which diagnosis to delete.
            deleteGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            return new StackLayout
            {
                Children =
                {
                    new Grid
                    {
                        // "*,20" gives the text all the remaining width and the icon a fixed
                        // 20-unit column.
                        ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,20"),
                        Margin = new Thickness(10, 0),
                        GestureRecognizers =
                        {
                            deleteGesture
                        },
                        Children =
                        {
                            new StackLayout
                            {
                                Children =
                                {
                                    titleLabel,
                                    valueLabel
                                }
                            },
                            deleteLabel
                        }
                    },
                    new BoxView
                    {
                        HeightRequest = 1,
                        Margin = new Thickness(10, 0),
                        BackgroundColor = Color.LightGray
                    }
                }
            };
        }

        private object GetResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            // The indexer throws if neither dictionary has the key.
            return Application.Current.Resources[key];
        }
    }
}
