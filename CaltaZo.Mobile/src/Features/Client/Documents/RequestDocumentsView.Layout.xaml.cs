/*
 * Builds the document request page in code, binding its pickers, dates, recipients and buttons to
 * the view model, with styles resolved through GetStaticResource.
 */
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Client.Documents
{
    public partial class RequestDocumentsView : ContentPage
    {
        private void InitializeComponent()
        {
            var resources = new global::Xamarin.Forms.ResourceDictionary
            {
                new global::CaltaZo.Mobile.Resources.RequestDocumentsResourceDictionary()
            };
            Resources = resources;
            this.SetValue(global::Xamarin.Forms.Page.TitleProperty, "Documents");
            this.BackgroundColor = (global::Xamarin.Forms.Color)GetStaticResource("SecondaryDarker");
            this.SetValue(global::Xamarin.Forms.Page.IconImageSourceProperty, new global::Xamarin.Forms.ImageSourceConverter().ConvertFromInvariantString("icon_documents"));
            this.Resources = resources;
            var scrollView = new global::Xamarin.Forms.ScrollView();
            {
                ((global::Xamarin.Forms.BindableObject)scrollView).SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(20.0));
                scrollView.BackgroundColor = (global::Xamarin.Forms.Color)GetStaticResource("PageBackground");
                ((global::Xamarin.Forms.BindableObject)scrollView).SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                var stackLayout = new global::Xamarin.Forms.StackLayout();
                {
                    ((global::Xamarin.Forms.BindableObject)stackLayout).SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0.0, 0.0, 5.0, 0.0));
                    ((global::Xamarin.Forms.BindableObject)stackLayout).SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                    var caltaZoPolicyLabel = new global::Xamarin.Forms.Label();
                    {
                        ((global::Xamarin.Forms.BindableObject)caltaZoPolicyLabel).SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                        caltaZoPolicyLabel.Style = (global::Xamarin.Forms.Style)GetStaticResource("DocumentSectionHeading");
                        ((global::Xamarin.Forms.BindableObject)caltaZoPolicyLabel).SetValue(global::Xamarin.Forms.Label.TextProperty, "Which document would you like us to send to you?");
                        ((global::Xamarin.Forms.BindableObject)caltaZoPolicyLabel).SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                    }
                    stackLayout.Children.Add(caltaZoPolicyLabel);
                    var simpleFormField = new global::CaltaZo.Mobile.Controls.SimpleFormField();
                    {
                        ((global::Xamarin.Forms.BindableObject)simpleFormField).SetBinding(global::CaltaZo.Mobile.Controls.SimpleFormField.ErrorTextProperty, new global::Xamarin.Forms.Binding("Errors[SelectedPolicy]"));
                        ((global::Xamarin.Forms.BindableObject)simpleFormField).SetValue(global::CaltaZo.Mobile.Controls.SimpleFormField.LabelTextProperty, "From which policy?");
                        ((global::Xamarin.Forms.BindableObject)simpleFormField).SetValue(global::CaltaZo.Mobile.Controls.SimpleFormField.ShowLineProperty, true);
                        var extendedPicker = new global::CaltaZo.Mobile.Controls.ExtendedPicker();
                        {
                            ((global::Xamarin.Forms.BindableObject)extendedPicker).SetValue(global::Xamarin.Forms.Picker.TitleProperty, "Please select a policy");
                            ((global::Xamarin.Forms.BindableObject)extendedPicker).SetValue(global::CaltaZo.Mobile.Controls.ExtendedPicker.ArrowImageSourceProperty, "icon_arrow_down");
                            ((global::Xamarin.Forms.BindableObject)extendedPicker).SetBinding(global::Xamarin.Forms.VisualElement.IsEnabledProperty, new global::Xamarin.Forms.Binding("HasMoreThanOnePolicy"));
                            extendedPicker.ItemDisplayBinding = new global::Xamarin.Forms.Binding("DisplayValue");
                            ((global::Xamarin.Forms.BindableObject)extendedPicker).SetBinding(global::Xamarin.Forms.Picker.ItemsSourceProperty, new global::Xamarin.Forms.Binding("PolicySource"));
                            ((global::Xamarin.Forms.BindableObject)extendedPicker).SetBinding(global::Xamarin.Forms.Picker.SelectedItemProperty, new global::Xamarin.Forms.Binding("SelectedPolicy"));
                            ((global::Xamarin.Forms.BindableObject)extendedPicker).SetValue(global::Xamarin.Forms.Element.AutomationIdProperty, "ddlPolicySource");
                        }
                        ((global::Xamarin.Forms.BindableObject)simpleFormField).SetValue(global::Xamarin.Forms.ContentView.ContentProperty, extendedPicker);
                    }
                    stackLayout.Children.Add(simpleFormField);
                    var simpleFormField1 = new global::CaltaZo.Mobile.Controls.SimpleFormField();
                    {
                        ((global::Xamarin.Forms.BindableObject)simpleFormField1).SetBinding(global::CaltaZo.Mobile.Controls.SimpleFormField.ErrorTextProperty, new global::Xamarin.Forms.Binding("Errors[SelectedDocumentType]"));
                        ((global::Xamarin.Forms.BindableObject)simpleFormField1).SetValue(global::CaltaZo.Mobile.Controls.SimpleFormField.LabelTextProperty, "Documents");
                        ((global::Xamarin.Forms.BindableObject)simpleFormField1).SetValue(global::CaltaZo.Mobile.Controls.SimpleFormField.ShowLineProperty, true);
                        var extendedPicker1 = new global::CaltaZo.Mobile.Controls.ExtendedPicker();
                        {
                            ((global::Xamarin.Forms.BindableObject)extendedPicker1).SetValue(global::Xamarin.Forms.Picker.TitleProperty, "Please select a document");
                            ((global::Xamarin.Forms.BindableObject)extendedPicker1).SetValue(global::CaltaZo.Mobile.Controls.ExtendedPicker.ArrowImageSourceProperty, "icon_arrow_down");
                            ((global::Xamarin.Forms.BindableObject)extendedPicker1).SetBinding(global::Xamarin.Forms.VisualElement.IsEnabledProperty, new global::Xamarin.Forms.Binding("IsDocumentSelectionEnabled"));
                            extendedPicker1.ItemDisplayBinding = new global::Xamarin.Forms.Binding("DisplayValue");
                            ((global::Xamarin.Forms.BindableObject)extendedPicker1).SetBinding(global::Xamarin.Forms.Picker.ItemsSourceProperty, new global::Xamarin.Forms.Binding("DocumentTypeSource"));
                            ((global::Xamarin.Forms.BindableObject)extendedPicker1).SetBinding(global::Xamarin.Forms.Picker.SelectedItemProperty, new global::Xamarin.Forms.Binding("SelectedDocumentType"));
                            ((global::Xamarin.Forms.BindableObject)extendedPicker1).SetValue(global::Xamarin.Forms.Element.AutomationIdProperty, "ddlDocumentTypeSource");
                        }
                        ((global::Xamarin.Forms.BindableObject)simpleFormField1).SetValue(global::Xamarin.Forms.ContentView.ContentProperty, extendedPicker1);
                    }
                    stackLayout.Children.Add(simpleFormField1);
                    var simpleFormField2 = new global::CaltaZo.Mobile.Controls.SimpleFormField();
                    {
                        ((global::Xamarin.Forms.BindableObject)simpleFormField2).SetBinding(global::CaltaZo.Mobile.Controls.SimpleFormField.ErrorTextProperty, new global::Xamarin.Forms.Binding("Errors[SelectedProduct]"));
                        ((global::Xamarin.Forms.BindableObject)simpleFormField2).SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("IsProductTypeVisible"));
                        ((global::Xamarin.Forms.BindableObject)simpleFormField2).SetValue(global::CaltaZo.Mobile.Controls.SimpleFormField.LabelTextProperty, "For which product?");
                        ((global::Xamarin.Forms.BindableObject)simpleFormField2).SetValue(global::CaltaZo.Mobile.Controls.SimpleFormField.ShowLineProperty, true);
                        var extendedPicker2 = new global::CaltaZo.Mobile.Controls.ExtendedPicker();
                        {
                            ((global::Xamarin.Forms.BindableObject)extendedPicker2).SetValue(global::Xamarin.Forms.Picker.TitleProperty, "Please select a product");
                            ((global::Xamarin.Forms.BindableObject)extendedPicker2).SetValue(global::CaltaZo.Mobile.Controls.ExtendedPicker.ArrowImageSourceProperty, "icon_arrow_down");
                            ((global::Xamarin.Forms.BindableObject)extendedPicker2).SetBinding(global::Xamarin.Forms.VisualElement.IsEnabledProperty, new global::Xamarin.Forms.Binding("HasMoreThanOneProduct"));
                            extendedPicker2.ItemDisplayBinding = new global::Xamarin.Forms.Binding("DisplayValue");
                            ((global::Xamarin.Forms.BindableObject)extendedPicker2).SetBinding(global::Xamarin.Forms.Picker.ItemsSourceProperty, new global::Xamarin.Forms.Binding("ProductSource"));
                            ((global::Xamarin.Forms.BindableObject)extendedPicker2).SetBinding(global::Xamarin.Forms.Picker.SelectedItemProperty, new global::Xamarin.Forms.Binding("SelectedProduct"));
                            ((global::Xamarin.Forms.BindableObject)extendedPicker2).SetValue(global::Xamarin.Forms.Element.AutomationIdProperty, "ddlProductSource");
                        }
                        ((global::Xamarin.Forms.BindableObject)simpleFormField2).SetValue(global::Xamarin.Forms.ContentView.ContentProperty, extendedPicker2);
                    }
                    stackLayout.Children.Add(simpleFormField2);
                    var simpleFormField3 = new global::CaltaZo.Mobile.Controls.SimpleFormField();
                    {
                        ((global::Xamarin.Forms.BindableObject)simpleFormField3).SetBinding(global::CaltaZo.Mobile.Controls.SimpleFormField.ErrorTextProperty, new global::Xamarin.Forms.Binding("Errors[SelectedRisk]"));
                        ((global::Xamarin.Forms.BindableObject)simpleFormField3).SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("IsRisksVisible"));
                        ((global::Xamarin.Forms.BindableObject)simpleFormField3).SetValue(global::CaltaZo.Mobile.Controls.SimpleFormField.LabelTextProperty, "Risks");
                        ((global::Xamarin.Forms.BindableObject)simpleFormField3).SetValue(global::CaltaZo.Mobile.Controls.SimpleFormField.ShowLineProperty, true);
                        var extendedPicker3 = new global::CaltaZo.Mobile.Controls.ExtendedPicker();
                        {
                            ((global::Xamarin.Forms.BindableObject)extendedPicker3).SetValue(global::Xamarin.Forms.Picker.TitleProperty, "Please select a risk");
                            ((global::Xamarin.Forms.BindableObject)extendedPicker3).SetValue(global::CaltaZo.Mobile.Controls.ExtendedPicker.ArrowImageSourceProperty, "icon_arrow_down");
                            ((global::Xamarin.Forms.BindableObject)extendedPicker3).SetBinding(global::Xamarin.Forms.VisualElement.IsEnabledProperty, new global::Xamarin.Forms.Binding("HasMoreThanOneRisk"));
                            extendedPicker3.ItemDisplayBinding = new global::Xamarin.Forms.Binding("DisplayValue");
                            ((global::Xamarin.Forms.BindableObject)extendedPicker3).SetBinding(global::Xamarin.Forms.Picker.ItemsSourceProperty, new global::Xamarin.Forms.Binding("RiskSource"));
                            ((global::Xamarin.Forms.BindableObject)extendedPicker3).SetBinding(global::Xamarin.Forms.Picker.SelectedItemProperty, new global::Xamarin.Forms.Binding("SelectedRisk"));
                            ((global::Xamarin.Forms.BindableObject)extendedPicker3).SetValue(global::Xamarin.Forms.Element.AutomationIdProperty, "ddlRiskSource");
                        }
                        ((global::Xamarin.Forms.BindableObject)simpleFormField3).SetValue(global::Xamarin.Forms.ContentView.ContentProperty, extendedPicker3);
                    }
                    stackLayout.Children.Add(simpleFormField3);
                    var frame = new global::XF.Material.Forms.UI.MaterialCard();
                    {
                        ((global::Xamarin.Forms.BindableObject)frame).SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(15.0, 15.0));
                        frame.BackgroundColor = (global::Xamarin.Forms.Color)GetStaticResource("PageBackground");
                        ((global::Xamarin.Forms.BindableObject)frame).SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, 10f);
                        ((global::Xamarin.Forms.BindableObject)frame).SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, false);
                        ((global::Xamarin.Forms.BindableObject)frame).SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("ShouldDisplayChangeRiskStartDateSection"));
                        var grid1 = new global::Xamarin.Forms.Grid();
                        {
                            grid1.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition
                            {
                                Height = global::Xamarin.Forms.GridLength.Auto
                            });
                            grid1.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition
                            {
                                Height = global::Xamarin.Forms.GridLength.Auto
                            });
                            grid1.RowDefinitions.Add(new global::Xamarin.Forms.RowDefinition
                            {
                                Height = global::Xamarin.Forms.GridLength.Auto
                            });
                            var headingGrid = new global::Xamarin.Forms.Grid();
                            {
                                var stackLayout1 = new global::Xamarin.Forms.StackLayout();
                                {
                                    ((global::Xamarin.Forms.BindableObject)stackLayout1).SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                                    ((global::Xamarin.Forms.BindableObject)stackLayout1).SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                                    var label = new global::Xamarin.Forms.Label();
                                    {
                                        ((global::Xamarin.Forms.BindableObject)label).SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                                        ((global::Xamarin.Forms.BindableObject)label).SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                                        label.Style = (global::Xamarin.Forms.Style)GetStaticResource("ChangeRiskStartDateHeadingSection");
                                        ((global::Xamarin.Forms.BindableObject)label).SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                                        ((global::Xamarin.Forms.BindableObject)label).SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, new global::Xamarin.Forms.TextAlignmentConverter().ConvertFromInvariantString("Center"));
                                        var formattedString = new global::Xamarin.Forms.FormattedString();
                                        {
                                            var span = new global::Xamarin.Forms.Span();
                                            {
                                                ((global::Xamarin.Forms.BindableObject)span).SetValue(global::Xamarin.Forms.Span.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                                                span.FontSize = (double)GetStaticResource("OUTSmall");
                                                ((global::Xamarin.Forms.BindableObject)span).SetValue(global::Xamarin.Forms.Span.TextProperty, "Need proof of cover for your ");
                                            }
                                            formattedString.Spans.Add(span);
                                            var span1 = new global::Xamarin.Forms.Span();
                                            {
                                                ((global::Xamarin.Forms.BindableObject)span1).SetValue(global::Xamarin.Forms.Span.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                                                span1.FontSize = (double)GetStaticResource("OUTSmall");
                                                span1.SetBinding(global::Xamarin.Forms.Span.TextProperty, new global::Xamarin.Forms.Binding("SelectedRisk.RiskType"));
                                            }
                                            formattedString.Spans.Add(span1);
                                            var span2 = new global::Xamarin.Forms.Span();
                                            {
                                                ((global::Xamarin.Forms.BindableObject)span2).SetValue(global::Xamarin.Forms.Span.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                                                span2.FontSize = (double)GetStaticResource("OUTSmall");
                                                ((global::Xamarin.Forms.BindableObject)span2).SetValue(global::Xamarin.Forms.Span.TextProperty, "?");
                                            }
                                            formattedString.Spans.Add(span2);
                                        }
                                        ((global::Xamarin.Forms.BindableObject)label).SetValue(global::Xamarin.Forms.Label.FormattedTextProperty, formattedString);
                                    }
                                    stackLayout1.Children.Add(label);
                                }
                                headingGrid.Children.Add(stackLayout1);
                            }
                            grid1.Children.Add(headingGrid);
                            var label1 = new global::Xamarin.Forms.Label();
                            {
                                ((global::Xamarin.Forms.BindableObject)label1).SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
                                ((global::Xamarin.Forms.BindableObject)label1).SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("SelectedRisk.IsVehicleTypeRisk"));
                                label1.Style = (global::Xamarin.Forms.Style)GetStaticResource("ChangeRiskStartDateInfoSection");
                                var formattedString1 = new global::Xamarin.Forms.FormattedString();
                                {
                                    var span3 = new global::Xamarin.Forms.Span();
                                    {
                                        span3.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        ((global::Xamarin.Forms.BindableObject)span3).SetValue(global::Xamarin.Forms.Span.TextProperty, "Easily add/update your ");
                                    }
                                    formattedString1.Spans.Add(span3);
                                    var span4 = new global::Xamarin.Forms.Span();
                                    {
                                        ((global::Xamarin.Forms.BindableObject)span4).SetValue(global::Xamarin.Forms.Span.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                                        span4.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        span4.SetBinding(global::Xamarin.Forms.Span.TextProperty, new global::Xamarin.Forms.Binding("SelectedRisk.RiskType"));
                                    }
                                    formattedString1.Spans.Add(span4);
                                    var span5 = new global::Xamarin.Forms.Span();
                                    {
                                        ((global::Xamarin.Forms.BindableObject)span5).SetValue(global::Xamarin.Forms.Span.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                                        span5.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        ((global::Xamarin.Forms.BindableObject)span5).SetValue(global::Xamarin.Forms.Span.TextProperty, " details ");
                                    }
                                    formattedString1.Spans.Add(span5);
                                    var span6 = new global::Xamarin.Forms.Span();
                                    {
                                        span6.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        ((global::Xamarin.Forms.BindableObject)span6).SetValue(global::Xamarin.Forms.Span.TextProperty, "(engine and VIN/Chassis number) and ensure that your ");
                                    }
                                    formattedString1.Spans.Add(span6);
                                    var span7 = new global::Xamarin.Forms.Span();
                                    {
                                        ((global::Xamarin.Forms.BindableObject)span7).SetValue(global::Xamarin.Forms.Span.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                                        span7.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        ((global::Xamarin.Forms.BindableObject)span7).SetValue(global::Xamarin.Forms.Span.TextProperty, "cover start date ");
                                    }
                                    formattedString1.Spans.Add(span7);
                                    var span8 = new global::Xamarin.Forms.Span();
                                    {
                                        span8.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        ((global::Xamarin.Forms.BindableObject)span8).SetValue(global::Xamarin.Forms.Span.TextProperty, "(currently ");
                                    }
                                    formattedString1.Spans.Add(span8);
                                    var span9 = new global::Xamarin.Forms.Span();
                                    {
                                        ((global::Xamarin.Forms.BindableObject)span9).SetValue(global::Xamarin.Forms.Span.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                                        span9.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        span9.SetBinding(global::Xamarin.Forms.Span.TextProperty, new global::Xamarin.Forms.Binding("SelectedRisk.RiskStartDate")
                                        {
                                            Converter = (global::Xamarin.Forms.IValueConverter)GetStaticResource("DateFormatConverter"),
                                            ConverterParameter = "d MMM yyyy"
                                        });
                                    }
                                    formattedString1.Spans.Add(span9);
                                    var span10 = new global::Xamarin.Forms.Span();
                                    {
                                        span10.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        ((global::Xamarin.Forms.BindableObject)span10).SetValue(global::Xamarin.Forms.Span.TextProperty, ") is active on the date you need to collect/receive your ");
                                    }
                                    formattedString1.Spans.Add(span10);
                                    var span11 = new global::Xamarin.Forms.Span();
                                    {
                                        span11.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        span11.SetBinding(global::Xamarin.Forms.Span.TextProperty, new global::Xamarin.Forms.Binding("SelectedRisk.RiskType"));
                                    }
                                    formattedString1.Spans.Add(span11);
                                    var span12 = new global::Xamarin.Forms.Span();
                                    {
                                        span12.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        ((global::Xamarin.Forms.BindableObject)span12).SetValue(global::Xamarin.Forms.Span.TextProperty, ".");
                                    }
                                    formattedString1.Spans.Add(span12);
                                }
                                ((global::Xamarin.Forms.BindableObject)label1).SetValue(global::Xamarin.Forms.Label.FormattedTextProperty, formattedString1);
                            }
                            grid1.Children.Add(label1);
                            var label2 = new global::Xamarin.Forms.Label();
                            {
                                ((global::Xamarin.Forms.BindableObject)label2).SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
                                ((global::Xamarin.Forms.BindableObject)label2).SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("SelectedRisk.IsVehicleTypeRisk")
                                {
                                    Converter = (global::Xamarin.Forms.IValueConverter)GetStaticResource("InverseBooleanConverter")
                                });
                                label2.Style = (global::Xamarin.Forms.Style)GetStaticResource("ChangeRiskStartDateInfoSection");
                                var formattedString2 = new global::Xamarin.Forms.FormattedString();
                                {
                                    var span13 = new global::Xamarin.Forms.Span();
                                    {
                                        span13.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        ((global::Xamarin.Forms.BindableObject)span13).SetValue(global::Xamarin.Forms.Span.TextProperty, "Easily ensure that your ");
                                    }
                                    formattedString2.Spans.Add(span13);
                                    var span14 = new global::Xamarin.Forms.Span();
                                    {
                                        ((global::Xamarin.Forms.BindableObject)span14).SetValue(global::Xamarin.Forms.Span.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                                        span14.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        ((global::Xamarin.Forms.BindableObject)span14).SetValue(global::Xamarin.Forms.Span.TextProperty, "cover start date ");
                                    }
                                    formattedString2.Spans.Add(span14);
                                    var span15 = new global::Xamarin.Forms.Span();
                                    {
                                        span15.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        ((global::Xamarin.Forms.BindableObject)span15).SetValue(global::Xamarin.Forms.Span.TextProperty, "(currently ");
                                    }
                                    formattedString2.Spans.Add(span15);
                                    var span16 = new global::Xamarin.Forms.Span();
                                    {
                                        ((global::Xamarin.Forms.BindableObject)span16).SetValue(global::Xamarin.Forms.Span.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                                        span16.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        span16.SetBinding(global::Xamarin.Forms.Span.TextProperty, new global::Xamarin.Forms.Binding("SelectedRisk.RiskStartDate")
                                        {
                                            Converter = (global::Xamarin.Forms.IValueConverter)GetStaticResource("DateFormatConverter"),
                                            ConverterParameter = "d MMM yyyy"
                                        });
                                    }
                                    formattedString2.Spans.Add(span16);
                                    var span17 = new global::Xamarin.Forms.Span();
                                    {
                                        span17.FontSize = (double)GetStaticResource("OUTVerySmall");
                                        ((global::Xamarin.Forms.BindableObject)span17).SetValue(global::Xamarin.Forms.Span.TextProperty, ") is active on the date you need proof of cover for.");
                                    }
                                    formattedString2.Spans.Add(span17);
                                }
                                ((global::Xamarin.Forms.BindableObject)label2).SetValue(global::Xamarin.Forms.Label.FormattedTextProperty, formattedString2);
                            }
                            grid1.Children.Add(label2);
                            var updateDetailsButton = new global::Xamarin.Forms.Button();
                            {
                                ((global::Xamarin.Forms.BindableObject)updateDetailsButton).SetValue(global::Xamarin.Forms.Grid.RowProperty, 2);
                                ((global::Xamarin.Forms.BindableObject)updateDetailsButton).SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(25.0, 10.0, 25.0, 10.0));
                                ((global::Xamarin.Forms.BindableObject)updateDetailsButton).SetBinding(global::Xamarin.Forms.Button.CommandProperty, new global::Xamarin.Forms.Binding("UpdateCoverDetailsCommand"));
                                updateDetailsButton.Style = (global::Xamarin.Forms.Style)GetStaticResource("OUTPrimaryButtonGreen");
                                ((global::Xamarin.Forms.BindableObject)updateDetailsButton).SetValue(global::Xamarin.Forms.Button.TextProperty, "UPDATE DETAILS");
                                ((global::Xamarin.Forms.BindableObject)updateDetailsButton).SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.EndAndExpand);
                            }
                            grid1.Children.Add(updateDetailsButton);
                        }
                        frame.Content = grid1;
                    }
                    stackLayout.Children.Add(frame);
                    var grid2 = new global::Xamarin.Forms.Grid();
                    {
                        ((global::Xamarin.Forms.BindableObject)grid2).SetValue(global::Xamarin.Forms.Grid.ColumnDefinitionsProperty, new global::Xamarin.Forms.ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("*,*"));
                        ((global::Xamarin.Forms.BindableObject)grid2).SetValue(global::Xamarin.Forms.Grid.ColumnSpacingProperty, 10.0);
                        ((global::Xamarin.Forms.BindableObject)grid2).SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("IsDatesVisible"));
                        var simpleFormField4 = new global::CaltaZo.Mobile.Controls.SimpleFormField();
                        {
                            ((global::Xamarin.Forms.BindableObject)simpleFormField4).SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
                            ((global::Xamarin.Forms.BindableObject)simpleFormField4).SetBinding(global::CaltaZo.Mobile.Controls.SimpleFormField.ErrorTextProperty, new global::Xamarin.Forms.Binding("Errors[FromDate]"));
                            ((global::Xamarin.Forms.BindableObject)simpleFormField4).SetValue(global::CaltaZo.Mobile.Controls.SimpleFormField.LabelTextProperty, "From");
                            ((global::Xamarin.Forms.BindableObject)simpleFormField4).SetValue(global::CaltaZo.Mobile.Controls.SimpleFormField.ShowLineProperty, true);
                            var datePicker = new global::Xamarin.Forms.DatePicker();
                            {
                                ((global::Xamarin.Forms.BindableObject)datePicker).SetValue(global::Xamarin.Forms.Element.AutomationIdProperty, "dtpFromDate");
                                ((global::Xamarin.Forms.BindableObject)datePicker).SetBinding(global::Xamarin.Forms.DatePicker.DateProperty, new global::Xamarin.Forms.Binding("FromDate", global::Xamarin.Forms.BindingMode.TwoWay));
                                ((global::Xamarin.Forms.BindableObject)datePicker).SetBinding(global::Xamarin.Forms.DatePicker.MaximumDateProperty, new global::Xamarin.Forms.Binding("FromMaxDate"));
                                ((global::Xamarin.Forms.BindableObject)datePicker).SetBinding(global::Xamarin.Forms.DatePicker.MinimumDateProperty, new global::Xamarin.Forms.Binding("FromMinDate"));
                                ((global::Xamarin.Forms.BindableObject)datePicker).SetValue(global::Xamarin.Forms.DatePicker.FormatProperty, "dd MMM yyyy");
                                ((global::Xamarin.Forms.BindableObject)datePicker).SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0.0, 5.0));
                                datePicker.Style = (global::Xamarin.Forms.Style)GetStaticResource("DatePickerDefault");
                                datePicker.Effects.Add(new global::CaltaZo.Mobile.Effects.PickerOutlineEffect());
                            }
                            ((global::Xamarin.Forms.BindableObject)simpleFormField4).SetValue(global::Xamarin.Forms.ContentView.ContentProperty, datePicker);
                        }
                        grid2.Children.Add(simpleFormField4);
                        var simpleFormField5 = new global::CaltaZo.Mobile.Controls.SimpleFormField();
                        {
                            ((global::Xamarin.Forms.BindableObject)simpleFormField5).SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
                            ((global::Xamarin.Forms.BindableObject)simpleFormField5).SetBinding(global::CaltaZo.Mobile.Controls.SimpleFormField.ErrorTextProperty, new global::Xamarin.Forms.Binding("Errors[ToDate]"));
                            ((global::Xamarin.Forms.BindableObject)simpleFormField5).SetValue(global::CaltaZo.Mobile.Controls.SimpleFormField.LabelTextProperty, "To");
                            ((global::Xamarin.Forms.BindableObject)simpleFormField5).SetValue(global::CaltaZo.Mobile.Controls.SimpleFormField.ShowLineProperty, true);
                            var datePicker1 = new global::Xamarin.Forms.DatePicker();
                            {
                                ((global::Xamarin.Forms.BindableObject)datePicker1).SetValue(global::Xamarin.Forms.Element.AutomationIdProperty, "dtpToDate");
                                ((global::Xamarin.Forms.BindableObject)datePicker1).SetBinding(global::Xamarin.Forms.DatePicker.DateProperty, new global::Xamarin.Forms.Binding("ToDate", global::Xamarin.Forms.BindingMode.TwoWay));
                                ((global::Xamarin.Forms.BindableObject)datePicker1).SetBinding(global::Xamarin.Forms.DatePicker.MaximumDateProperty, new global::Xamarin.Forms.Binding("ToMaxDate"));
                                ((global::Xamarin.Forms.BindableObject)datePicker1).SetBinding(global::Xamarin.Forms.DatePicker.MinimumDateProperty, new global::Xamarin.Forms.Binding("ToMinDate"));
                                ((global::Xamarin.Forms.BindableObject)datePicker1).SetValue(global::Xamarin.Forms.DatePicker.FormatProperty, "dd MMM yyyy");
                                ((global::Xamarin.Forms.BindableObject)datePicker1).SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0.0, 5.0));
                                datePicker1.Style = (global::Xamarin.Forms.Style)GetStaticResource("DatePickerDefault");
                                datePicker1.Effects.Add(new global::CaltaZo.Mobile.Effects.PickerOutlineEffect());
                            }
                            ((global::Xamarin.Forms.BindableObject)simpleFormField5).SetValue(global::Xamarin.Forms.ContentView.ContentProperty, datePicker1);
                        }
                        grid2.Children.Add(simpleFormField5);
                    }
                    stackLayout.Children.Add(grid2);
                    var label3 = new global::Xamarin.Forms.Label();
                    {
                        ((global::Xamarin.Forms.BindableObject)label3).SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
                        label3.Style = (global::Xamarin.Forms.Style)GetStaticResource("DocumentSectionHeading");
                        ((global::Xamarin.Forms.BindableObject)label3).SetValue(global::Xamarin.Forms.Label.TextProperty, "Who should we send it to?");
                        ((global::Xamarin.Forms.BindableObject)label3).SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                    }
                    stackLayout.Children.Add(label3);
                    var bindableStackLayout = new global::Xamarin.Forms.StackLayout();
                    {
                        bindableStackLayout.SetBinding(global::Xamarin.Forms.BindableLayout.ItemsSourceProperty, new global::Xamarin.Forms.Binding("Recipients"));
                        ((global::Xamarin.Forms.BindableObject)bindableStackLayout).SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                        ((global::Xamarin.Forms.BindableObject)bindableStackLayout).SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
                        ((global::Xamarin.Forms.BindableObject)bindableStackLayout).SetValue(global::Xamarin.Forms.BindableLayout.ItemTemplateProperty, new global::Xamarin.Forms.DataTemplate(LoadRecipientTemplate));
                    }
                    stackLayout.Children.Add(bindableStackLayout);
                    var stackLayout3 = new global::Xamarin.Forms.StackLayout();
                    {
                        ((global::Xamarin.Forms.BindableObject)stackLayout3).SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(10.0, 0.0, 0.0, 20.0));
                        ((global::Xamarin.Forms.BindableObject)stackLayout3).SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
                        ((global::Xamarin.Forms.BindableObject)stackLayout3).SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("IsAddMoreRecipientVisible"));
                        stackLayout3.Orientation = global::Xamarin.Forms.StackOrientation.Horizontal;
                        ((global::Xamarin.Forms.BindableObject)stackLayout3).SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                        var tapGestureRecognizer = new global::Xamarin.Forms.TapGestureRecognizer();
                        {
                            ((global::Xamarin.Forms.BindableObject)tapGestureRecognizer).SetBinding(global::Xamarin.Forms.TapGestureRecognizer.CommandProperty, new global::Xamarin.Forms.Binding("AddRecipientCommand"));
                            stackLayout3.GestureRecognizers.Add(tapGestureRecognizer);
                        }
                        var label4 = new global::Xamarin.Forms.Label();
                        {
                            ((global::Xamarin.Forms.BindableObject)label4).SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("25"));
                            ((global::Xamarin.Forms.BindableObject)label4).SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                            label4.Style = (global::Xamarin.Forms.Style)GetStaticResource("OUTLegacyIconLabel");
                            ((global::Xamarin.Forms.BindableObject)label4).SetValue(global::Xamarin.Forms.Label.TextProperty, global::CaltaZo.Mobile.Features.Icons.AddCircle);
                            label4.TextColor = (global::Xamarin.Forms.Color)GetStaticResource("OUTDarkGreen");
                        }
                        stackLayout3.Children.Add(label4);
                        var label5 = new global::Xamarin.Forms.Label();
                        {
                            ((global::Xamarin.Forms.BindableObject)label5).SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(5.0, 0.0, 0.0, 0.0));
                            ((global::Xamarin.Forms.BindableObject)label5).SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
                            ((global::Xamarin.Forms.BindableObject)label5).SetValue(global::Xamarin.Forms.Label.TextProperty, "Add more recipients");
                            label5.TextColor = (global::Xamarin.Forms.Color)GetStaticResource("OUTDarkGreen");
                            ((global::Xamarin.Forms.BindableObject)label5).SetValue(global::Xamarin.Forms.Label.TextDecorationsProperty, new global::Xamarin.Forms.TextDecorationConverter().ConvertFromInvariantString("Underline"));
                            ((global::Xamarin.Forms.BindableObject)label5).SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                        }
                        stackLayout3.Children.Add(label5);
                    }
                    stackLayout.Children.Add(stackLayout3);
                    var outGradientButton1 = new global::CaltaZo.Mobile.Controls.OUTGradientButton();
                    {
                        ((global::Xamarin.Forms.BindableObject)outGradientButton1).SetValue(global::Xamarin.Forms.Element.AutomationIdProperty, "btnSubmit");
                        ((global::Xamarin.Forms.BindableObject)outGradientButton1).SetBinding(global::Xamarin.Forms.Button.CommandProperty, new global::Xamarin.Forms.Binding("SubmitRequestCommand"));
                        ((global::Xamarin.Forms.BindableObject)outGradientButton1).SetValue(global::Xamarin.Forms.Button.CornerRadiusProperty, 10);
                        ((global::Xamarin.Forms.BindableObject)outGradientButton1).SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Fill);
                        outGradientButton1.Style = (global::Xamarin.Forms.Style)GetStaticResource("OUTPrimaryButtonGreenGradient");
                        ((global::Xamarin.Forms.BindableObject)outGradientButton1).SetValue(global::Xamarin.Forms.Button.TextProperty, "SUBMIT");
                        ((global::Xamarin.Forms.BindableObject)outGradientButton1).SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.EndAndExpand);
                    }
                    stackLayout.Children.Add(outGradientButton1);
                }
                scrollView.Content = stackLayout;
            }
            this.Content = scrollView;
        }

        private object GetStaticResource(string key)
        {
            // Page resources are checked first, so a page key overrides an application-wide key of
            // the same name.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return global::Xamarin.Forms.Application.Current.Resources[key];
        }
    }
}
