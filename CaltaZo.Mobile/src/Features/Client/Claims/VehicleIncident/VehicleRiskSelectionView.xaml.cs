/*
 * Code-behind for a compiled XAML view; its constructor only loads the view's markup.
 */
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
  [ExcludeFromCodeCoverage]
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class VehicleRiskSelectionView
  {
    public VehicleRiskSelectionView()
    {
      InitializeComponent();
    }
  }
}
