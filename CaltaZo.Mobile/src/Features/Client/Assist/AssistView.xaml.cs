/*
 * Code-behind for a partial XAML view that is excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Assist
{
    [ExcludeFromCodeCoverage]
    public partial class AssistView
    {
        public AssistView()
        {
            // Builds the XAML-declared controls; they are unavailable until this runs.
            InitializeComponent();
        }
    }
}
