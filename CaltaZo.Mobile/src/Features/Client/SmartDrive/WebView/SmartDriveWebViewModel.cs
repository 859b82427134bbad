/*
 * Holds what a web view page displays. Prism calls Initialize on navigation, which copies three
 * string parameters into the page title, heading and URL properties, then logs a content-view
 * analytics event. Each property setter goes through SetProperty so bound views refresh.
 * WebViewParameters groups the same three strings as plain properties.
 */
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Client.SmartDrive.WebView
{
	public class SmartDriveWebViewModel : BaseViewModel, IInitialize
    {
        private IAnalyticsService _analyticsService;

        public SmartDriveWebViewModel(IAnalyticsService analyticsService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _analyticsService = analyticsService;
        }

        private string _pageTitle;
        public string PageTitle
        {
            get => _pageTitle;
            set => SetProperty(ref _pageTitle, value);
        }

        private string _heading;
        public string Heading
        {
            get => _heading;
            set => SetProperty(ref _heading, value);
        }

        private string _url;
        public string URL
        {
            get => _url;
            set => SetProperty(ref _url, value);
        }

		/// <summary>
		/// The keys "PageTitle", "Heading" and "URL" must match the names the navigating caller put
		/// into the parameters.
		/// </summary>
		public void Initialize(INavigationParameters parameters)
		{
            PageTitle = parameters.GetValue<string>("PageTitle");
            Heading = parameters.GetValue<string>("Heading");
            URL = parameters.GetValue<string>("URL");

            // The event is logged once per Initialize call, after all three properties are set.
            _analyticsService.TrackContentViewEvent("SmartDrive WebView", "SmartDrive");
        }
	}

    public class WebViewParameters
    {
        public string PageTitle { get; set; }
        public string Heading { get; set; }
        public string URL { get; set; }
    }
}
