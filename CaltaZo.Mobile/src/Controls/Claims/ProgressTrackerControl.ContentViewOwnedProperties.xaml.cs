/*
 * Declares two one-way bindable properties for the claims progress tracker, a tracker data model
 * and a download-documents command, both null until a binding supplies them.
 */
using System.Windows.Input;
using CaltaZo.Mobile.Controls.Claims.Models;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.Claims
{
    public partial class ProgressTrackerControl : ContentView
    {
        public static readonly BindableProperty DataModelProperty =
            BindableProperty.Create(nameof(DataModel), typeof(ProgressTrackerModel), typeof(ContentView), null,
                BindingMode.OneWay, null);
        public static readonly BindableProperty DownloadDocsCommandProperty =
            BindableProperty.Create(nameof(DownloadDocsCommand), typeof(ICommand), typeof(ContentView), null,
                BindingMode.OneWay, null);
    }
}
