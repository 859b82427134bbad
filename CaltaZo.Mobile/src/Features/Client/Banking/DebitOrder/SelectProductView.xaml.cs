/*
 * Xamarin.Forms page whose constructor only loads its XAML-declared layout, with no logic of its
 * own.
 */
using CaltaZo.Mobile.Controls;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Banking.DebitOrder
{
    [ExcludeFromCodeCoverage]
    public partial class SelectProductView : ContentPage
    {
        public SelectProductView()
        {
            // Builds the controls from the paired XAML; fields for named elements stay null until
            // this runs.
            InitializeComponent();
        }
    }
}
