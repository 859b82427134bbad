/*
 * A Xamarin.Forms view for a claim's basic details that exposes bindable properties for the
 * incident date and its earliest allowed value, the description, a Validator of errors, the pet's
 * name and a claim flow code. Whenever the pet name or the flow code changes and both are
 * non-blank, the view rebuilds the question text in PetVisitQuestion, so callers can bind the two
 * inputs in either order.
 */
#nullable enable
using System;
using System.Diagnostics.CodeAnalysis;
using CaltaZo.Mobile.Framework.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.Claims
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BasicDetailsControl : ContentView
    {
        public static readonly BindableProperty PetVisitQuestionProperty = BindableProperty.Create(
            nameof(PetVisitQuestion),
            typeof(string),
            typeof(ContentView),
            null,
            BindingMode.OneWay);
        public string PetVisitQuestion
        {
            get => (string)GetValue(PetVisitQuestionProperty);
            set => SetValue(PetVisitQuestionProperty, value);
        }
        public static readonly BindableProperty IncidentDateProperty = BindableProperty.Create(
            nameof(IncidentDate),
            typeof(DateTime),
            typeof(ContentView),
            DateTime.Today,
            BindingMode.OneWay);
        public DateTime IncidentDate
        {
            get => (DateTime)GetValue(IncidentDateProperty);
            set => SetValue(IncidentDateProperty, value);
        }
        /// <summary>
        /// The default Today minus 182 days, like IncidentDate's Today default, is computed once
        /// when this static field initializes, so later instances in the same run share that value
        /// until a binding supplies one.
        /// </summary>
        public static readonly BindableProperty MinDateProperty = BindableProperty.Create(
            nameof(MinDate),
            typeof(DateTime),
            typeof(ContentView),
            DateTime.Today - TimeSpan.FromDays(182),
            BindingMode.OneWay);
        public DateTime MinDate
        {
            get => (DateTime)GetValue(MinDateProperty);
            set => SetValue(MinDateProperty, value);
        }
        public static readonly BindableProperty ErrorsProperty = BindableProperty.Create(
            nameof(Errors),
            typeof(Validator),
            typeof(ContentView),
            null,
            BindingMode.OneWay);
        public Validator Errors
        {
            get => (Validator)GetValue(ErrorsProperty);
            set => SetValue(ErrorsProperty, value);
        }

        public static readonly BindableProperty IncidentDescriptionProperty = BindableProperty.Create(
            nameof(IncidentDescription),
            typeof(string),
            typeof(ContentView),
            null,
            BindingMode.OneWay);
        public string IncidentDescription
        {
            get => (string)GetValue(IncidentDescriptionProperty);
            set => SetValue(IncidentDescriptionProperty, value);
        }

        public static readonly BindableProperty PetNameProperty = BindableProperty.Create(
            nameof(PetName),
            typeof(string),
            typeof(ContentView),
            null,
            BindingMode.OneWay);
        public string PetName
        {
            get => (string)GetValue(PetNameProperty);
            set => SetValue(PetNameProperty, value);
        }
        public static readonly BindableProperty SelectedClaimFlowCodeProperty = BindableProperty.Create(
            nameof(SelectedClaimFlowCode),
            typeof(string),
            typeof(ContentView),
            null,
            BindingMode.OneWay);
        public string SelectedClaimFlowCode
        {
            get => (string)GetValue(SelectedClaimFlowCodeProperty);
            set => SetValue(SelectedClaimFlowCodeProperty, value);
        }

        /// <summary>
        /// Reacts only to the two inputs of the question text. Until both hold non-whitespace text,
        /// PetVisitQuestion keeps its previous value, which starts as null.
        /// </summary>
        protected override void OnPropertyChanged(string? propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // For example, setting PetName to "Rex" alone changes nothing; a later
            // SelectedClaimFlowCode of "PET_ACCIDENT" passes both checks and yields "When did you
            // take Rex to the vet?".
            if (propertyName == nameof(PetName) ||
                propertyName == nameof(SelectedClaimFlowCode))
            {
                if (!string.IsNullOrWhiteSpace(PetName) &&
                    !string.IsNullOrWhiteSpace(SelectedClaimFlowCode))
                {
                    SetDescription();
                }
            }
        }

        /// <summary>
        /// Builds the question from the current flow code and pet name; the caller has already
        /// checked that both are non-blank.
        /// </summary>
        private void SetDescription()
        {
            string description = string.Empty;
            // Vet visits and accidents share the vet wording. Any other code, including an
            // unrecognised one, gets the illness wording.
            description = SelectedClaimFlowCode switch
            {
                "PET_ILLNESS" => $"When did {PetName} first show symptoms of being ill?",
                "PET_VET_VISITS" => $"When did you take {PetName} to the vet?",
                "PET_ACCIDENT" => $"When did you take {PetName} to the vet?",
                _ => $"When did {PetName} first show symptoms of being ill?",
            };
            // Setting this raises OnPropertyChanged with a name the override does not check, so it
            // does not trigger another rebuild.
            PetVisitQuestion = description;
        }

        public BasicDetailsControl()
        {
            // Loads the compiled XAML layout for this view.
            InitializeComponent();
        }
    }
}
