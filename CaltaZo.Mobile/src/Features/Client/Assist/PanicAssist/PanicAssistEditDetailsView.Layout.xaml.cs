/*
 * Builds the panic-assistance details page entirely in code: an update-details control with four
 * bound commands sits above a scrolling form, followed by a save label. InitializeComponent stacks
 * the personal-and-vehicle, medical and emergency sections and the save label in that order, and
 * each section builder composes its rows from the shared CreateEntry, CreateFormField,
 * CreateSectionHeader and CreateSeparator helpers. Every binding is a path resolved against the
 * page's BindingContext, which all children inherit, and block visibility follows the
 * ShowPersonal, ShowVehicle, ShowMedical and ShowEmergency flags. Controls that other code reaches
 * by name are stored in fields as they are created, and every style, colour or converter is
 * fetched through GetResource.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Controls.Aura;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PanicAssistEditDetailsView : ContentPage
    {
        // The named fields the bindings and caching events of PanicAssistEditDetailsView.BindingsAndCaching use,
        // assigned as the page is built below.
        private TransparentEntry txtName, txtSurname, txtVehicleMake, txtVehicleModel, txtVehicleRegistration,
            txtMedicalOtherSchemeName, txtMedicalAidNumber, txtMedicalConditions, txtMedications, txtAllergies,
            txtFamilyDoctorPhoneNumber, txtNextOfKinName, txtNextOfKinNumber;
        /// <summary>
        /// Hold the two pickers for vehicle colour and blood type, assigned in the section builders
        /// just after each picker is configured.
        /// </summary>
        private ExtendedPicker ddlVehicleColour, ddlMedicalBloodType;

        /// <summary>
        /// Nothing appears until Content is set on the last line, and the order of the Add calls is
        /// the order in which the sections appear from top to bottom.
        /// </summary>
        private void InitializeComponent()
        {
            BackgroundColor = (Color)GetResource("TertiaryPageBackground");
            Title = "Panic Assistance details";

            var root = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand };

            var updateDetails = new AuraUpdateDetailsControl { Margin = new Thickness(0, 20, 0, 0) };
            updateDetails.SetBinding(AuraUpdateDetailsControl.EmergencyCommandProperty, "EmergencyCommand");
            updateDetails.SetBinding(AuraUpdateDetailsControl.MedicalCommandProperty, "MedicalCommand");
            updateDetails.SetBinding(AuraUpdateDetailsControl.PersonalCommandProperty, "PersonalCommand");
            updateDetails.SetBinding(AuraUpdateDetailsControl.VehicleCommandProperty, "VehicleCommand");
            root.Children.Add(updateDetails);

            var scrollView = new ScrollView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var content = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            content.Children.Add(CreatePersonalAndVehicleSection());
            content.Children.Add(CreateMedicalSection());
            content.Children.Add(CreateEmergencySection());
            content.Children.Add(CreateSaveLabel());

            scrollView.Content = content;
            root.Children.Add(scrollView);
            Content = root;
        }

        /// <summary>
        /// Only the inner personal and vehicle blocks carry visibility bindings, so the
        /// introductory label stays visible even when both blocks are hidden.
        /// </summary>
        private View CreatePersonalAndVehicleSection()
        {
            var section = new StackLayout();

            section.Children.Add(new Label
            {
                Margin = new Thickness(20, 10),
                Style = (Style)GetResource("SmallSecondaryDarkerLight"),
                Text = "Please ensure that your details are correct to ensure that we can help you as quickly as possible in an emergency situation."
            });

            var personal = new StackLayout();
            // The contact-number block is added inside this stack, so hiding personal details
            // hides the phone field as well.
            personal.SetBinding(VisualElement.IsVisibleProperty, "ShowPersonal");
            personal.Children.Add(CreateSectionHeader("PERSONAL DETAILS"));

            var personalFields = new StackLayout { BackgroundColor = Color.White };
            // The assignment inside the argument stores the entry in txtName and also hands it to
            // the form field, so field and layout refer to the same control.
            var nameField = CreateFormField("Name", new Thickness(20, 2), true, txtName = CreateEntry("e.g. John", "Name", Keyboard.Default));
            // The indexer path shows whatever the Errors object holds under the key Name, so a
            // validation message appears under that field without any extra code.
            nameField.SetBinding(SimpleFormField.ErrorTextProperty, "Errors[Name]");
            personalFields.Children.Add(nameField);
            var surnameField = CreateFormField("Surname", new Thickness(20, 2), true, txtSurname = CreateEntry("e.g. Doe", "Surname", Keyboard.Default));
            surnameField.SetBinding(SimpleFormField.ErrorTextProperty, "Errors[Surname]");
            personalFields.Children.Add(surnameField);
            personal.Children.Add(personalFields);

            personal.Children.Add(CreateSectionHeader("YOUR PANIC ASSISTANCE CONTACT NUMBER"));

            var contactFields = new StackLayout { BackgroundColor = Color.White };
            var phone = new PhoneControl();
            phone.SetBinding(PhoneControl.MobileNumberProperty, "MobileNumber");
            phone.SetBinding(PhoneControl.MobilePrefixProperty, "MobilePrefix");
            var phoneField = CreateFormField("Contact number", new Thickness(20, 2), true, phone);
            phoneField.SetBinding(SimpleFormField.ErrorTextProperty, "Errors[MobileNumber]");
            contactFields.Children.Add(phoneField);
            personal.Children.Add(contactFields);

            section.Children.Add(personal);

            var vehicle = new StackLayout();
            vehicle.SetBinding(VisualElement.IsVisibleProperty, "ShowVehicle");
            vehicle.Children.Add(CreateSectionHeader("VEHICLE DETAILS"));

            var vehicleFields = new StackLayout { BackgroundColor = Color.White };
            // A null keyboard leaves the entry's default keyboard, because CreateEntry only
            // assigns a keyboard when one is given.
            vehicleFields.Children.Add(CreateFormField("Vehicle make", new Thickness(20, 2), true, txtVehicleMake = CreateEntry("e.g. BMW", "VehicleMake", null)));
            vehicleFields.Children.Add(CreateFormField("Vehicle model", new Thickness(20, 2), true, txtVehicleModel = CreateEntry("e.g. 320i", "VehicleModel", null)));

            var colourPicker = new ExtendedPicker { HorizontalOptions = LayoutOptions.FillAndExpand };
            // Only this picker gets a StyleId; the blood-type picker below has none.
            colourPicker.StyleId = "ddlVehicleColour";
            colourPicker.SetValue(ExtendedPicker.ArrowImageSourceProperty, "icon_arrow_down");
            // Each colour item is displayed through its Value property, whereas the blood-type
            // picker has no display binding and so shows its items as their ToString text.
            colourPicker.ItemDisplayBinding = new Binding("Value");
            colourPicker.SetBinding(Picker.ItemsSourceProperty, "VehicleColours");
            colourPicker.SetBinding(Picker.SelectedItemProperty, "SelectedVehicleColour");
            colourPicker.Title = "Choose a colour...";
            ddlVehicleColour = colourPicker;
            vehicleFields.Children.Add(CreateFormField("Vehicle colour", new Thickness(20, 2), true, colourPicker));

            vehicleFields.Children.Add(CreateFormField("Registration number", new Thickness(20, 2), true, txtVehicleRegistration = CreateEntry("e.g. AB12CDGP", "VehicleRegistration", null)));
            vehicle.Children.Add(vehicleFields);

            section.Children.Add(vehicle);
            return section;
        }

        /// <summary>
        /// The whole medical block, optional part included, is shown or hidden by the single
        /// ShowMedical flag.
        /// </summary>
        private View CreateMedicalSection()
        {
            var section = new StackLayout();
            section.SetBinding(VisualElement.IsVisibleProperty, "ShowMedical");
            section.Children.Add(CreateSectionHeader("MEDICAL AID DETAILS"));

            var medicalAidFields = new StackLayout { BackgroundColor = Color.White };

            var providerRow = new StackLayout();
            // The tap is attached to the whole row stack, so tapping anywhere on the provider
            // field runs SelectMedicalAidCommand; the label only displays the chosen scheme and
            // cannot be typed into.
            var providerTap = new TapGestureRecognizer();
            providerTap.SetBinding(TapGestureRecognizer.CommandProperty, "SelectMedicalAidCommand");
            providerRow.GestureRecognizers.Add(providerTap);
            var providerLabel = new Label();
            providerLabel.SetBinding(Label.TextProperty, "SelectedMedicalAid.SchemeName");
            providerRow.Children.Add(CreateFormField("Medical aid provider", new Thickness(20, 2), true, providerLabel));
            medicalAidFields.Children.Add(providerRow);

            // This is the only field in the medical section with an error binding, keyed
            // OtherSchemeName.
            var otherSchemeField = CreateFormField("If other, please specify", new Thickness(20, 2), true, txtMedicalOtherSchemeName = CreateEntry("Please provide", "OtherSchemeName", Keyboard.Default));
            otherSchemeField.SetBinding(SimpleFormField.ErrorTextProperty, "Errors[OtherSchemeName]");
            medicalAidFields.Children.Add(otherSchemeField);

            medicalAidFields.Children.Add(CreateFormField("Medical aid number", new Thickness(20, 2), true, txtMedicalAidNumber = CreateEntry("Please provide", "MedicalAidNumber", Keyboard.Default)));
            section.Children.Add(medicalAidFields);

            section.Children.Add(CreateSectionHeader("MEDICAL AID DETAILS (OPTIONAL)"));

            var medicalFields = new StackLayout { BackgroundColor = Color.White };
            medicalFields.Children.Add(CreateFormField("Medical conditions", new Thickness(20, 2), true, txtMedicalConditions = CreateEntry("Please provide", "MedicalConditions", Keyboard.Default)));
            medicalFields.Children.Add(CreateFormField("Chronic medication", new Thickness(20, 2), true, txtMedications = CreateEntry("Please provide", "Medications", Keyboard.Default)));
            medicalFields.Children.Add(CreateFormField("Allergies", new Thickness(20, 2), true, txtAllergies = CreateEntry("Please provide", "Allergies", Keyboard.Default)));

            var bloodTypePicker = new ExtendedPicker { HorizontalOptions = LayoutOptions.FillAndExpand };
            bloodTypePicker.SetValue(ExtendedPicker.ArrowImageSourceProperty, "icon_arrow_down");
            bloodTypePicker.SetBinding(Picker.ItemsSourceProperty, "BloodTypes");
            bloodTypePicker.SetBinding(Picker.SelectedItemProperty, "SelectedBloodType");
            bloodTypePicker.Title = "Please select";
            ddlMedicalBloodType = bloodTypePicker;
            medicalFields.Children.Add(CreateFormField("Blood type", new Thickness(20, 2), true, bloodTypePicker));

            // This entry is not stored in a field, so it can be reached only through its
            // MedicalOther binding.
            medicalFields.Children.Add(CreateFormField("Other medical information", new Thickness(20, 2), true, CreateEntry("Please provide", "MedicalOther", Keyboard.Default)));
            section.Children.Add(medicalFields);

            return section;
        }

        private View CreateEmergencySection()
        {
            var section = new StackLayout();
            section.SetBinding(VisualElement.IsVisibleProperty, "ShowEmergency");
            section.Children.Add(CreateSectionHeader("FAMILY DOCTOR DETAILS (OPTIONAL)"));

            var doctorFields = new StackLayout { BackgroundColor = Color.White };
            var doctorContact = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };
            // The out argument assigns txtFamilyDoctorPhoneNumber, and FamDoc becomes the command
            // parameter of this row's add button.
            doctorContact.Children.Add(CreateContactRow("FamilyDoctorPhoneNumber", "FamDoc", out txtFamilyDoctorPhoneNumber));
            doctorContact.Children.Add(CreateSeparator());
            doctorFields.Children.Add(doctorContact);
            section.Children.Add(doctorFields);

            section.Children.Add(CreateSectionHeader("EMERGENCY CONTACT DETAILS"));

            var emergencyFields = new StackLayout { BackgroundColor = Color.White };
            var nameRow = new StackLayout();
            // This field uses a vertical margin of 0 rather than the 2 used elsewhere, which
            // matches the contact rows beneath it.
            nameRow.Children.Add(CreateFormField("Name", new Thickness(20, 0), true, txtNextOfKinName = CreateEntry("Please provide", "NextOfKinName", Keyboard.Default)));
            emergencyFields.Children.Add(nameRow);

            var emergencyContact = new StackLayout { Orientation = StackOrientation.Vertical };
            emergencyContact.Children.Add(CreateContactRow("NextOfKinNumber", "EmergencyContact", out txtNextOfKinNumber));
            emergencyContact.Children.Add(CreateSeparator());
            emergencyFields.Children.Add(emergencyContact);
            section.Children.Add(emergencyFields);

            return section;
        }

        /// <summary>
        /// Both the family-doctor and emergency-contact rows are built here, so one
        /// SelectContactCommand serves both, told apart only by the contactType string passed as
        /// its parameter, for example FamDoc or EmergencyContact. The caller adds the separator
        /// under the row because the number field is created with its line turned off.
        /// </summary>
        private View CreateContactRow(string numberPath, string contactType, out TransparentEntry numberEntry)
        {
            var row = new StackLayout { Orientation = StackOrientation.Horizontal };

            var numberField = CreateFormField("Contact number", new Thickness(20, 0), false, numberEntry = CreateEntry("Please provide", numberPath, Keyboard.Numeric));
            // FillAndExpand lets the number field take all the width that the add image at the end
            // does not use.
            numberField.HorizontalOptions = LayoutOptions.FillAndExpand;
            row.Children.Add(numberField);

            var addButton = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(0, -10),
                Source = ImageSource.FromFile("icon_member_add_button_green")
            };
            // The parameter is a fixed string while the command comes from a binding, so changing
            // the view model's command never changes which contact type is sent.
            var addTap = new TapGestureRecognizer { CommandParameter = contactType };
            addTap.SetBinding(TapGestureRecognizer.CommandProperty, "SelectContactCommand");
            addButton.GestureRecognizers.Add(addTap);
            row.Children.Add(addButton);

            return row;
        }

        /// <summary>
        /// The 20-unit side inset matches the horizontal margin of the form fields, so the one-unit
        /// line runs under the fields rather than edge to edge.
        /// </summary>
        private View CreateSeparator()
        {
            return new BoxView
            {
                HeightRequest = 1,
                Margin = new Thickness(20, 0),
                Style = (Style)GetResource("OUTLineSeparator")
            };
        }

        private View CreateSaveLabel()
        {
            var saveLabel = new Label
            {
                FontSize = 24,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 0, 30),
                Style = (Style)GetResource("ExtraLargePrimarySemiBold"),
                Text = "SAVE DETAILS",
                TextDecorations = TextDecorations.Underline,
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            // Enabled state and text colour both follow ViewUpdated, which keeps the label's look
            // in step with whether there are changes to save.
            saveLabel.SetBinding(VisualElement.IsEnabledProperty, "ViewUpdated");
            saveLabel.SetBinding(Label.TextColorProperty, new Binding("ViewUpdated", converter: (IValueConverter)GetResource("boolToColorConverter")));

            var saveTap = new TapGestureRecognizer();
            // Tapping runs SaveChangesCommandPrompt, bound like every other command on this page.
            saveTap.SetBinding(TapGestureRecognizer.CommandProperty, "SaveChangesCommandPrompt");
            saveLabel.GestureRecognizers.Add(saveTap);

            return saveLabel;
        }

        /// <summary>
        /// Every section title uses the same 20-unit margin on all sides and the same style, so
        /// titles line up across sections.
        /// </summary>
        private Label CreateSectionHeader(string text)
        {
            return new Label
            {
                Margin = new Thickness(20),
                Style = (Style)GetResource("SmallSecondaryDarkerSemiBold"),
                Text = text
            };
        }

        /// <summary>
        /// Entry.Text binds two-way by default, so typing writes straight back to the property at
        /// textPath. Passing null for the keyboard keeps the entry's own default, and only a
        /// non-null keyboard such as Keyboard.Numeric is applied.
        /// </summary>
        private static TransparentEntry CreateEntry(string placeholder, string textPath, Keyboard keyboard)
        {
            var entry = new TransparentEntry { Placeholder = placeholder };
            if (keyboard != null)
            {
                entry.Keyboard = keyboard;
            }
            entry.SetBinding(Entry.TextProperty, textPath);
            return entry;
        }

        /// <summary>
        /// The label, line flag and content are set through bindable properties, and callers may
        /// then add an ErrorText binding or change HorizontalOptions on the returned field.
        /// </summary>
        private static SimpleFormField CreateFormField(string labelText, Thickness margin, bool showLine, View content)
        {
            var field = new SimpleFormField { Margin = margin };
            field.SetValue(SimpleFormField.LabelTextProperty, labelText);
            field.SetValue(SimpleFormField.ShowLineProperty, showLine);
            field.SetValue(ContentView.ContentProperty, content);
            return field;
        }

        /// <summary>
        /// Looks in the page's own Resources first and falls back to Application.Current.Resources,
        /// so a page entry with the same key wins. Because InitializeComponent calls this while
        /// building, only resources present at that point are found. If the key is missing in both
        /// places, the application dictionary's indexer throws, and callers that cast the result to
        /// Style, Color or IValueConverter also depend on the stored type.
        /// </summary>
        private object GetResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }
    }
}
