/*
 * Renders a contact card for a dynamic flow: a title line above a material card whose three-row
 * grid shows a name, a tappable phone number and a tappable email address. Each value is read from
 * the shared data model at the path named in the metadata. When ValueIsEmptyString reports that
 * path as empty, the literal in the metadata is used instead. The metadata is deserialized from
 * its string form on every GetView call. Base-class helpers supply the card, the outer layout and
 * the URI tap recognizers.
 */
using Newtonsoft.Json;
using CaltaZo.Mobile.Features;
using CaltaZo.Mobile.Services.ServiceHelpers;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using XF.Material.Forms.UI;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Services.DynamicFlow.ControlBuilder.Controls
{
    public class ContactCardControl : FlowControlBase
    {
        public ContactCardControl(IEnumerable<Type> validatorTypes) : base(validatorTypes)
        {
        }

        private Label GetIconLabel(string icon, int fontSize)
        {
            return new Label
            {
                Style = (Style)BaseStyleResourceDictionary[ControlStyles.IconStyle],
                Text = icon,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontSize = fontSize
            };
        }

        private Label GetTextLabel(string text)
        {
            return new Label
            {
                Style = (Style)BaseStyleResourceDictionary[ControlStyles.ContactCardEmphasizedField],
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Text = text
            };
        }


        /// <summary>
        /// Three fixed-height rows (name, phone, email) and two columns: a 25-unit icon column and
        /// a star column that takes the remaining width. Zero spacing keeps each icon flush with
        /// its text.
        /// </summary>
        private Grid GetIconLabelGrid()
        {
            return new Grid
            {
                RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = ControlStyles.ContactCardFieldHeight },
                    new RowDefinition { Height = ControlStyles.ContactCardFieldHeight },
                    new RowDefinition { Height = ControlStyles.ContactCardFieldHeight }
                },
                ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = ControlStyles.ContactCardIconFieldWidth },
                    new ColumnDefinition { Width = GridLength.Star }
                },
                HorizontalOptions = LayoutOptions.Fill,
                RowSpacing = 0,
                ColumnSpacing = 0
            };
        }

        public override async Task<View> GetView(ServiceProvider services, ICommand command = null, bool isGoingBack = false)
        {
            var metadata = JsonConvert.DeserializeObject<ContactCardControlMetadata>(_controlDefinition.Metadata.ToString());
            var iconLabelGrid = GetIconLabelGrid();
            // The name has no icon, so it spans both columns of row 0.
            var contactName = GetTextLabel(_dataModel.ValueIsEmptyString(metadata.ContactNameModelPath) ? metadata.ContactName : _dataModel[metadata.ContactNameModelPath].ToString());
            iconLabelGrid.Children.Add(contactName);
            Grid.SetRow(contactName, 0);
            Grid.SetColumnSpan(contactName, 2);

            var contactTitle = GetTextLabel(metadata.ContactTitle);
            // The title is not placed in the grid; it is added above the card, indented 40 units
            // on the left.
            contactTitle.Margin = new Thickness(40, 0, 0, 0);

            var contactNumberIcon = GetIconLabel(Icons.PhoneOutline, 14);
            var contactNumber = GetTextLabel(_dataModel.ValueIsEmptyString(metadata.ContactNumberModelPath) ? metadata.ContactNumber : _dataModel[metadata.ContactNumberModelPath].ToString());
            // The tel: URI is built from the label's text with only spaces removed, so "1 2 3"
            // becomes "tel:123" and any other characters stay.
            contactNumber.GestureRecognizers.Add(OpenUriTapGestureRecognizer($"tel:{contactNumber.Text.Replace(" ", "")}"));
            iconLabelGrid.Children.Add(contactNumberIcon, 0,1);
            iconLabelGrid.Children.Add(contactNumber, 1, 1);

            var contactEmailIcon = GetIconLabel(Icons.Mail, 12);
            var contactEmail = GetTextLabel(_dataModel.ValueIsEmptyString(metadata.ContactEmailModelPath) ? metadata.ContactEmail : _dataModel[metadata.ContactEmailModelPath].ToString());

            // The subject is appended only when non-empty, giving
            // mailto:<email>?subject=<subject>; otherwise the URI is just mailto:<email>.
            var contactEmailBuilder = new StringBuilder($"mailto:{contactEmail.Text}");
            var contactEmailSubject = _dataModel.ValueIsEmptyString(metadata.ContactEmailSubjectModelPath) ? metadata.ContactEmailSubject : _dataModel[metadata.ContactEmailSubjectModelPath].ToString();
            if (!string.IsNullOrEmpty(contactEmailSubject))
            {
                contactEmailBuilder.Append("?subject="+ contactEmailSubject);
            }
            contactEmail.GestureRecognizers.Add(OpenUriTapGestureRecognizer(contactEmailBuilder.ToString()));
            iconLabelGrid.Children.Add(contactEmailIcon, 0, 2);
            iconLabelGrid.Children.Add(contactEmail, 1, 2);

            var card = GetMaterialCard(iconLabelGrid);

            var view = GetLayout();
            view.Children.Add(contactTitle);
            view.Children.Add(card);

            // Nothing in this method needs awaiting; this line only satisfies the async signature.
            await Task.CompletedTask;
            return view;
        }
    }
}
