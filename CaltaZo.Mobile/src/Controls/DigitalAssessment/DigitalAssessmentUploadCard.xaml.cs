/*
 * Card view for one assessment question; the parent binds the question and three commands through
 * bindable properties. Removing a file deletes it from the question's Files and Paths collections,
 * then runs RemovePhotoCommand with the question. Tapping opens the question's example URL in the
 * browser, then runs ExampleCommand.
 */
using System;
using System.Windows.Input;
using CaltaZo.Mobile.Controls.FileUploadControl;
using CaltaZo.Mobile.Services.Vehicle.DigitalAssessment;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.DigitalAssessment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DigitalAssessmentUploadCard : ContentView
    {
        public static readonly BindableProperty QuestionItemProperty = BindableProperty.Create
            (nameof(QuestionItem), typeof(Question), typeof(ContentView));
        public static readonly BindableProperty TakePhotoCommandProperty = BindableProperty.Create
            (nameof(TakePhotoCommand), typeof(ICommand), typeof(ContentView));
        public static readonly BindableProperty RemovePhotoCommandProperty = BindableProperty.Create
            (nameof(RemovePhotoCommand), typeof(ICommand), typeof(ContentView));
        public static readonly BindableProperty ExampleCommandProperty = BindableProperty.Create
            (nameof(ExampleCommand), typeof(ICommand), typeof(ContentView));

        public Question QuestionItem
        {
            get => (Question)GetValue(QuestionItemProperty);
            set => SetValue(QuestionItemProperty, value);
        }

        public ICommand TakePhotoCommand
        {
            get => (ICommand)GetValue(TakePhotoCommandProperty);
            set => SetValue(TakePhotoCommandProperty, value);
        }

        public ICommand RemovePhotoCommand
        {
            get => (ICommand)GetValue(RemovePhotoCommandProperty);
            set => SetValue(RemovePhotoCommandProperty, value);
        }

        public ICommand ExampleCommand
        {
            get => (ICommand)GetValue(ExampleCommandProperty);
            set => SetValue(ExampleCommandProperty, value);
        }
        /// <summary>
        /// Getter-only and not bindable, so it has no change notification; it gets its value only
        /// in the constructor.
        /// </summary>
        public ICommand RemoveItemCommandButton { get; }
        
        public DigitalAssessmentUploadCard()
        {
            // Set before InitializeComponent so that XAML bindings to it already find a command
            // when the layout is built.
            RemoveItemCommandButton = new Command<FileData>(OnRemoveItem);
            InitializeComponent();
        }

        /// <summary>
        /// Removes both the file entry and its path so the two collections stay in step.
        /// QuestionItem and RemovePhotoCommand must be set before this runs.
        /// </summary>
        private void OnRemoveItem(FileData obj)
        {
            QuestionItem.Files.Remove(obj);
            QuestionItem.Paths.Remove(obj.FilePath);
            RemovePhotoCommand.Execute(QuestionItem);
        }

        private async void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            // ExampleCommand runs only after OpenAsync has completed.
            await Browser.OpenAsync(QuestionItem.ExampleUrl);
            ExampleCommand.Execute(QuestionItem);
        }
    }
}
