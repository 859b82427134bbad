/*
 * Part of the edit-details page that wires its entries and pickers to the view model and keeps a
 * cached copy of the details current. SetBindings ties each control to a view-model property by
 * name. AddContactCachingEvents makes every text edit or picker selection call UpdateCache, which
 * asks the view model to cache the contact details. The page's BindingContext must already be a
 * PanicAssistEditDetailsViewModel before any of these events fire.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;

namespace CaltaZo.Mobile.Features.Client.Assist.PanicAssist
{
    public partial class PanicAssistEditDetailsView : ContentPage
    {
        void SetBindings()
        {
            // No source is given, so each path resolves against the control's BindingContext,
            // which it inherits from the page; a misspelled property would show nothing and raise
            // no error.
            txtName.SetBinding(Entry.TextProperty, nameof(PanicAssistEditDetailsViewModel.Name));
            txtSurname.SetBinding(Entry.TextProperty, nameof(PanicAssistEditDetailsViewModel.Surname));
            txtVehicleMake.SetBinding(Entry.TextProperty, nameof(PanicAssistEditDetailsViewModel.VehicleMake));
            txtVehicleModel.SetBinding(Entry.TextProperty, nameof(PanicAssistEditDetailsViewModel.VehicleModel));
            // ItemsSource is bound before SelectedItem, so the selected value has a list to be
            // matched against.
            ddlVehicleColour.SetBinding(Picker.ItemsSourceProperty, nameof(PanicAssistEditDetailsViewModel.VehicleColours));
            ddlVehicleColour.SetBinding(Picker.SelectedItemProperty, nameof(PanicAssistEditDetailsViewModel.SelectedVehicleColour));
            txtVehicleRegistration.SetBinding(Entry.TextProperty, nameof(PanicAssistEditDetailsViewModel.VehicleRegistration));
            txtMedicalOtherSchemeName.SetBinding(Entry.TextProperty, nameof(PanicAssistEditDetailsViewModel.OtherSchemeName));
            txtMedicalAidNumber.SetBinding(Entry.TextProperty, nameof(PanicAssistEditDetailsViewModel.MedicalAidNumber));
            txtMedicalConditions.SetBinding(Entry.TextProperty, nameof(PanicAssistEditDetailsViewModel.MedicalConditions));
            txtMedications.SetBinding(Entry.TextProperty, nameof(PanicAssistEditDetailsViewModel.Medications));
            txtAllergies.SetBinding(Entry.TextProperty, nameof(PanicAssistEditDetailsViewModel.Allergies));
            ddlMedicalBloodType.SetBinding(Picker.ItemsSourceProperty, nameof(PanicAssistEditDetailsViewModel.BloodTypes));
            ddlMedicalBloodType.SetBinding(Picker.SelectedItemProperty, nameof(PanicAssistEditDetailsViewModel.SelectedBloodType));
            txtFamilyDoctorPhoneNumber.SetBinding(Entry.TextProperty, nameof(PanicAssistEditDetailsViewModel.FamilyDoctorPhoneNumber));
            txtNextOfKinName.SetBinding(Entry.TextProperty, nameof(PanicAssistEditDetailsViewModel.NextOfKinName));
            txtNextOfKinNumber.SetBinding(Entry.TextProperty, nameof(PanicAssistEditDetailsViewModel.NextOfKinNumber));
        }

        void AddContactCachingEvents()
        {
            ddlVehicleColour.SelectedIndexChanged += (s, args) => UpdateCache();
            // TextChanged fires on every keystroke and whenever a binding writes new text, so
            // caching runs once per change, not once per edit.
            txtName.TextChanged += UpdateCache;
            txtSurname.TextChanged += UpdateCache;
            txtVehicleMake.TextChanged += UpdateCache;
            txtVehicleModel.TextChanged += UpdateCache;
            txtVehicleRegistration.TextChanged += UpdateCache;
            txtMedicalOtherSchemeName.TextChanged += UpdateCache;
            txtMedicalAidNumber.TextChanged += UpdateCache;
            txtMedicalConditions.TextChanged += UpdateCache;
            txtMedications.TextChanged += UpdateCache;
            txtAllergies.TextChanged += UpdateCache;
            txtFamilyDoctorPhoneNumber.TextChanged += UpdateCache;
            txtNextOfKinName.TextChanged += UpdateCache;
            txtNextOfKinNumber.TextChanged += UpdateCache;
            ddlMedicalBloodType.SelectedIndexChanged += (s, args) => UpdateCache();
        }

        /// <summary>
        /// TextChanged handlers can use this EventArgs signature through delegate contravariance;
        /// it ignores the arguments and forwards to the parameterless overload.
        /// </summary>
        void UpdateCache(object sender, EventArgs e) => UpdateCache();

        void UpdateCache()
        {
            // A direct cast: if BindingContext is null or another type, this throws inside the
            // event handler.
            var vm = (PanicAssistEditDetailsViewModel)BindingContext;
            vm.CacheContactDetails();
        }
    }
}
