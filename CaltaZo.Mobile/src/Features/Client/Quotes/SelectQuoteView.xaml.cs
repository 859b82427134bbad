/*
 * Code-behind for a page that reports a named screen view to the analytics service, resolved from
 * the app container, whenever the page appears.
 */
using System;
using Newtonsoft.Json;
using CaltaZo.Mobile.Services.Analytics;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaZo.Mobile.Features.Client.Quotes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectQuoteView : ContentPage
    {
        private IAnalyticsService _analyticsService;

        public SelectQuoteView()
        {
            _analyticsService = App.AppContainer.Resolve<IAnalyticsService>();
            InitializeComponent();
        }

		protected override void OnAppearing()
		{
            // GetType returns the runtime type, so a subclass of this page would report its own
            // type under the same screen name.
            _analyticsService.TrackScreen("Select Quote Type Screen",this.GetType());
		}
	}
}
