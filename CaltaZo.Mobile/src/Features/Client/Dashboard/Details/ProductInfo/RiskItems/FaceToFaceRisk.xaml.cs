/*
 * A Xamarin.Forms content view whose bindable RiskItem property lets its markup and parent pages
 * bind a RiskViewModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Dashboard.Details.ProductInfo.RiskItems
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FaceToFaceRisk : ContentView
    {
        /// <summary>
        /// No default or change callback is given, so RiskItem stays null until bound or set.
        /// </summary>
        public static readonly BindableProperty RiskItemProperty =
            BindableProperty.Create(
               nameof(RiskItem),
               typeof(RiskViewModel),
               typeof(FaceToFaceRisk));

        public FaceToFaceRisk()
        {
            InitializeComponent();
        }

        public RiskViewModel RiskItem
        {
            get { return (RiskViewModel)GetValue(RiskItemProperty); }
            set { SetValue(RiskItemProperty, value); }
        }
    }
}
