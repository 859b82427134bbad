/*
 * Holds the page's parameterless constructor, which only builds the content declared in its XAML,
 * with the markup compiled ahead of time.
 */
using CaltaZo.Mobile.Shared;
using Rg.Plugins.Popup.Contracts;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Assist.Pointsman
{
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointsmanSuccessView : ContentPage
    {
        public PointsmanSuccessView()
        {
            InitializeComponent();
        }
    }
}
