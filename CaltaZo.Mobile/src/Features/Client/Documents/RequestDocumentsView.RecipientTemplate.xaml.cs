/*
 * Builds, in code, the block of controls for one document recipient: a heading, then company, name
 * and email fields, each a SimpleFormField wrapping a TransparentEntry. Every control binds by
 * path to whatever BindingContext the block inherits, so that object must expose Heading,
 * Business, Name, EmailAddress, DoNotSendToCompany and an Errors indexer. Styles and the converter
 * come from GetResource, which checks the page's resources before the application's.
 */
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Documents
{
    public partial class RequestDocumentsView : ContentPage
    {
        /// <summary>
        /// Returns a new layout on each call, so each recipient gets its own controls; no
        /// BindingContext is set here, so values come from the context the parent supplies.
        /// </summary>
        private View LoadRecipientTemplate()
        {
            var layout = new StackLayout
            {
                Margin = new Thickness(0, 0, 0, 10)
            };

            var heading = new Label
            {
                Margin = new Thickness(0, 5, 0, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)GetResource("DocumentRecipientHeading"),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            heading.SetBinding(Label.TextProperty, new Binding("Heading"));
            layout.Children.Add(heading);

            var companyField = new SimpleFormField();
            // The indexer path reads Errors["Business"], pairing each field's error text with the
            // key of the property it edits.
            companyField.SetBinding(SimpleFormField.ErrorTextProperty, new Binding("Errors[Business]"));
            // The converter flips the flag, so the company field shows only when
            // DoNotSendToCompany is false.
            companyField.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("DoNotSendToCompany", converter: (IValueConverter)GetResource("InverseBooleanConverter")));
            companyField.SetValue(SimpleFormField.LabelTextProperty, "Company (optional)");
            companyField.SetValue(SimpleFormField.ShowLineProperty, true);
            var companyEntry = new TransparentEntry
            {
                AutomationId = "txtCompany",
                Placeholder = "e.g. FNB"
            };
            // Two-way binding writes typed text back to Business without any event handlers.
            companyEntry.SetBinding(Entry.TextProperty, new Binding("Business", BindingMode.TwoWay));
            companyField.SetValue(ContentView.ContentProperty, companyEntry);
            layout.Children.Add(companyField);

            var nameField = new SimpleFormField();
            nameField.SetBinding(SimpleFormField.ErrorTextProperty, new Binding("Errors[Name]"));
            nameField.SetValue(SimpleFormField.LabelTextProperty, "Name");
            nameField.SetValue(SimpleFormField.ShowLineProperty, true);
            var nameEntry = new TransparentEntry
            {
                AutomationId = "txtName",
                Placeholder = "e.g. John Doe"
            };
            nameEntry.SetBinding(Entry.TextProperty, new Binding("Name", BindingMode.TwoWay));
            nameField.SetValue(ContentView.ContentProperty, nameEntry);
            layout.Children.Add(nameField);

            var emailField = new SimpleFormField();
            emailField.SetBinding(SimpleFormField.ErrorTextProperty, new Binding("Errors[EmailAddress]"));
            emailField.SetValue(SimpleFormField.LabelTextProperty, "Email address");
            emailField.SetValue(SimpleFormField.ShowLineProperty, true);
            var emailEntry = new TransparentEntry
            {
                AutomationId = "txtEmail",
                Keyboard = Keyboard.Email,
                Placeholder = "e.g. john@doe.example"
            };
            emailEntry.SetBinding(Entry.TextProperty, new Binding("EmailAddress", BindingMode.TwoWay));
            emailField.SetValue(ContentView.ContentProperty, emailEntry);
            layout.Children.Add(emailField);

            return layout;
        }

        private object GetResource(string key)
        {
            // A page entry with the same key overrides the application's; a null page dictionary
            // goes straight to the fallback.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
