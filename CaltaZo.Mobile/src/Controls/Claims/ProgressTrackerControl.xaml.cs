/*
 * Code-behind for a claim progress tracker view that exposes a bindable data model and a download
 * command, toggles an expander when tapped, and opens the first item's required-documents URL in
 * the browser before running the bound command.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using CaltaZo.Mobile.Controls.Claims.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Controls.Claims
{
    [ExcludeFromCodeCoverage]
    public partial class ProgressTrackerControl
    {
        #region Bindable Properties

        /// <summary>
        /// Holds the model whose FirstItem supplies the download URL, so it must be set before the
        /// download tap fires.
        /// </summary>
        public static readonly BindableProperty DataModelProperty =
            BindableProperty.Create(nameof(DataModel), typeof(ProgressTrackerModel), typeof(ProgressTrackerControl));

        public ProgressTrackerModel DataModel
        {
            get => (ProgressTrackerModel) GetValue(DataModelProperty);
            set => SetValue(DataModelProperty, value);
        }

        public static readonly BindableProperty DownloadDocsCommandProperty =
        BindableProperty.Create(nameof(DownloadDocsCommand), typeof(ICommand), typeof(ProgressTrackerControl));

        public ICommand DownloadDocsCommand
        {
            get => (ICommand)GetValue(DownloadDocsCommandProperty);
            set => SetValue(DownloadDocsCommandProperty, value);
        }

        #endregion

        #region Constructors

        public ProgressTrackerControl() => InitializeComponent();

        #endregion

        #region UI Event Handlers

        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            // Each tap flips the expander, so two taps restore the original state.
            ClaimExpander.IsExpanded = !ClaimExpander.IsExpanded;
        }

        private async void DownloadDocs_OnTapped(object sender, EventArgs e)
        {
            // The command runs only after this awaited call returns; if opening the browser
            // throws, the command is skipped.
            await Browser.OpenAsync(DataModel.FirstItem.RequiredDocsDownloadUrl);
            // With no command bound, nothing runs here, and the command always receives a null
            // parameter.
            DownloadDocsCommand?.Execute(null);
        }

        #endregion
    }
}
