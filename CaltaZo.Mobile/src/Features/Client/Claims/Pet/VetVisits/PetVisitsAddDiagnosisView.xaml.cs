/*
 * Code-behind for a XAML view that moves focus to OtherDescription whenever a watched form field
 * changes while visible.
 */
using CaltaZo.Mobile.Controls;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.Pet.VetVisits
{
    [ExcludeFromCodeCoverage]
    public partial class PetVisitsAddDiagnosisView
    {
        public PetVisitsAddDiagnosisView()
        {
            InitializeComponent();
        }
        
        void BindableObject_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Runs on any property change of the sender, not only visibility, and the cast
            // requires the sender to be a FormField.
            if(((FormField)sender).IsVisible)
            {
                OtherDescription.Focus();
            }
        }
    }
}
