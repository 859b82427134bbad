/*
 * Builds a card with an optional title, an optional heading and a content stack. Each text is
 * taken from the data model when its model path holds a value, and from the metadata otherwise.
 * The content is either one illustration image, or title/value fields built from the metadata
 * items. When the data model holds a JArray under SummaryCardContentModelPath, that array adds
 * further fields. GetSummaryCardGrid stacks the labels that exist into auto-height rows,
 * GetMaterialCard wraps the grid, and missing metadata yields an empty ContentView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Services.ServiceHelpers;

using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;

using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class SummaryCardControl : FlowControlBase
    {
        public SummaryCardControl(IEnumerable<Type> validatorTypes) : base(validatorTypes)
        {
        }

        public override async Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            var metadata = GetMetadata<SummaryCardControlMetadata>();

            // With no metadata there is nothing to show, so an empty ContentView keeps the flow's
            // layout working.
            if (metadata is null)
            {
                return new ContentView();
            }

            var cardTitle = GetCardTitle(metadata);
            var cardHeading = GetCardHeading(metadata);

            var content = new StackLayout { Margin = new Thickness(0, 10, 0, 0), Spacing = 10 };
            // Illustration mode replaces all text content and clears the stack's margin and
            // spacing around the image.
            if (metadata.IsIllustration)
            {
                var illustration = new Image
                {
                    Margin = new Thickness(0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Source = ImageSource.FromFile("DocUploadIllustration")
                };
                content.Margin = new Thickness(0, 0, 0, 0);
                content.Spacing = 0;
                content.Children.Add(illustration);
            }
            else
            {
                if (metadata.SummaryCardContent != null)
                {
                    foreach (var item in metadata.SummaryCardContent)
                    {
                        // Each side prefers the data model. If ContentModelPath holds a value, its
                        // ToString() is shown; otherwise the literal Content is used. The title
                        // follows the same rule.
                        content.Children.Add(GetSimpleFormField(
                            _dataModel.KeyExistsWithValue(item.ContentTitleModelPath) ? _dataModel[item.ContentTitleModelPath].ToString() : item.ContentTitle,
                            _dataModel.KeyExistsWithValue(item.ContentModelPath) ? _dataModel[item.ContentModelPath].ToString() : item.Content));
                    }
                }

                // Stored content is used only when it is a JArray; a value of any other type under
                // this path adds nothing.
                if (_dataModel.KeyExistsWithValue(metadata.SummaryCardContentModelPath))
                {
                    if (_dataModel[metadata.SummaryCardContentModelPath] is JArray)
                    {
                        // Array items are shown with their literal ContentTitle and Content; their
                        // own model paths are not looked up.
                        var items = ((JArray)_dataModel[metadata.SummaryCardContentModelPath]).ToObject<List<SummaryCardContent>>();
                        foreach (var item in items)
                        {
                            content.Children.Add(GetSimpleFormField(item.ContentTitle, item.Content));
                        }
                    }
                }
            }

            var grid = GetSummaryCardGrid(cardTitle, cardHeading, content);

            // The only await here, and it keeps the async signature.
            await Task.CompletedTask;
            return GetMaterialCard(grid);
        }

        /// <summary>
        /// Returns null when neither the data model nor the metadata supplies a heading, and the
        /// grid then gives the heading no row.
        /// </summary>
        private Label GetCardHeading(SummaryCardControlMetadata metadata)
        {
            var heading = _dataModel.KeyExistsWithValue(metadata.HeadingModelPath)
                ? _dataModel[metadata.HeadingModelPath].ToString() : metadata.Heading;

            if (heading != null)
            {
                var headinglabel = new Label
                {
                    Style = (Style)BaseStyleResourceDictionary[ControlStyles.ContactCardField],
                    TextColor = (Color)BaseStyleResourceDictionary[ControlStyles.SummaryCardHeaderColor],
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Margin = new Thickness(0, 5, 0, 0),
                    Text = heading
                };

                return headinglabel;
            }

            return null;
        }

        /// <summary>
        /// Same rule as the heading: the data model value wins, and null means no title row.
        /// </summary>
        private Label GetCardTitle(SummaryCardControlMetadata metadata)
        {
            var title = _dataModel.KeyExistsWithValue(metadata.CardTitleModelPath)
                ? _dataModel[metadata.CardTitleModelPath].ToString() : metadata.CardTitle;

            if (title != null)
            {
                var titlelabel = new Label
                {
                    Style = (Style)BaseStyleResourceDictionary[ControlStyles.ContactCardEmphasizedField],
                    TextColor = (Color)BaseStyleResourceDictionary[ControlStyles.SummaryCardTitleColor],
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Text = title
                };

                return titlelabel;
            }

            return null;
        }

        /// <summary>
        /// Wraps a title and its value in a SimpleFormField whose content is a styled label.
        /// </summary>
        private SimpleFormField GetSimpleFormField(string title, string content)
        {
            var simpleFormField = new SimpleFormField
            {
                LabelText = title,
                Content = new Label
                {
                    Style = (Style)BaseStyleResourceDictionary[ControlStyles.ContactCardField],
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    Margin = new Thickness(0, 5, 0, 5),
                    Text = content
                }
            };

            return simpleFormField;
        }

        /// <summary>
        /// A row is added only for each label that exists. Each child goes into row
        /// grid.Children.Count, which is the number placed so far, so rows stay contiguous. With no
        /// title but a heading, the heading takes row 0 and the content row 1.
        /// </summary>
        private Grid GetSummaryCardGrid(Label cardTitle, Label cardHeading, StackLayout content)
        {
            var grid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection(),
                HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(0, 0)
            };

            if (cardTitle != null)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.Children.Add(cardTitle, 0, grid.Children.Count);
            }

            if (cardHeading != null)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.Children.Add(cardHeading, 0, grid.Children.Count);
            }

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.Children.Add(content, 0, grid.Children.Count);

            return grid;
        }
    }
}
