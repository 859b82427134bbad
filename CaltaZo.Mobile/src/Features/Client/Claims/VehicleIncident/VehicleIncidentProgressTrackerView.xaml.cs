/*
 * Code-behind for a page whose layout comes from XAML. The constructor starts the component setup,
 * and the runtime path loads the markup and then looks up two named Expander controls so the
 * page's code can refer to them.
 */
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Claims.VehicleIncident
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public partial class VehicleIncidentProgressTrackerView : Xamarin.Forms.ContentPage
    {
        public VehicleIncidentProgressTrackerView() => InitializeComponent();

        void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::CaltaZo.Mobile.Features.Client.Claims.VehicleIncident.VehicleIncidentProgressTrackerView));
            // These lookups only find the expanders after LoadFromXaml has built the named
            // elements, so they must stay after the load call.
            ClaimExpander = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.CommunityToolkit.UI.Views.Expander>((global::Xamarin.Forms.Element)(global::CaltaZo.Mobile.Features.Client.Claims.VehicleIncident.VehicleIncidentProgressTrackerView)this, "ClaimExpander");
            AssessmentExpander = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.CommunityToolkit.UI.Views.Expander>((global::Xamarin.Forms.Element)(global::CaltaZo.Mobile.Features.Client.Claims.VehicleIncident.VehicleIncidentProgressTrackerView)this, "AssessmentExpander");
        }
    }
}
