using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.RequestAChange
{
    /// <summary>
    /// Represents a view for a dashboard that shows request a change options.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MakeAChangeDashboardView : ContentPage
    {
        public MakeAChangeDashboardView()
        {
            // Builds the XAML tree; bindings stay empty until a BindingContext is assigned.
            InitializeComponent();
        }
    }
}
