/*
 * Drives the embedded web flow page. Initialize reads the title, heading, URL and policy
 * identifiers from the navigation parameters, and the page's navigation handlers call PageLoaded
 * with each URL. ParseUrl matches the URL against marker substrings or the portal base URL and, on
 * a match, calls GoBackToDashboard. That method logs an analytics event, refreshes policy
 * information and returns to the root page. DidDoubleNavigation holds the last URL handled so the
 * same URL is not acted on twice in a row.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api;
using CaltaZo.Mobile.Services.Api.Policy;
using Prism.Events;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Serilog;

namespace CaltaZo.Mobile.Features.Client.Assist.Sales
{
	public class SalesEmbeddedViewModel : BaseViewModel, IInitialize
	{
		private readonly string _mwCompleteUri;
		private readonly string _cancelMw;
		private readonly string _errorMw;

		private readonly IEventAggregator _eventAggregator;
		private readonly IAuthProvider _authProvider;
		private readonly IAnalyticsService _analyticsService;
		private readonly INavigationService _navigationService;
		private readonly PolicyService _policyService; 

		private string _pageTitle;
		private string _heading;
		private string _url;
		private string _riskKey;
		private string _policyNumber;
		/// <summary>
		/// Holds the last URL seen by ParseUrl, not a flag; an equal URL on the next call is
		/// skipped.
		/// </summary>
		private string _didDoubleNavigation;

		public string AnalyticsEvent { get; set; } 
		private Dictionary<string, object> AnalyticsEventData { get; set; }

		public string RiskKey
		{
			get => _riskKey;
			set => SetProperty(ref _riskKey, value);
		}

		public string PolicyNumber
		{
			get => _policyNumber;
			set => SetProperty(ref _policyNumber, value);
		}

		public string PageTitle
		{
			get { return _pageTitle; }
			set { SetProperty(ref _pageTitle, value); }
		}

		public string Heading
		{
			get { return _heading; }
			set { SetProperty(ref _heading, value); }
		}

		public string URL
		{
			get { return _url; }
			set { SetProperty(ref _url, value); }
		}

		public string DidDoubleNavigation
		{
			get { return _didDoubleNavigation; }
			set { SetProperty(ref _didDoubleNavigation, value); }
		}

		public SalesEmbeddedViewModel(IPopupNavigation popupNavigation, IAnalyticsService analyticsService, INavigationService navigationService,
									  IEventAggregator eventAggregator, IAuthProvider authProvider, PolicyService policyService) : base(popupNavigation)
		{
			_navigationService = navigationService;
			_analyticsService = analyticsService;
			_eventAggregator = eventAggregator;
			_authProvider = authProvider;
			_policyService = policyService;

			_mwCompleteUri = "mw-successful-acceptance";
			_cancelMw = "mw-successful-cancellation";
			_errorMw = "mw-error";
		}

		public async Task StartLoading()
		{
			await ShowLoading("Loading...");
		}

		/// <summary>
		/// Parses first and then hides the loader, so the indicator shown by StartLoading or
		/// Initialize is cleared after each page report.
		/// </summary>
		public async Task PageLoaded(string url)
		{
			await ParseUrl(url);
			await HideLoading();
		}

		public async Task PageLoading(string url)
		{
			await ParseUrl(url);
		}

		public async Task CancelAndGoBackToDashboard()
		{
			await GoBackToDashboard("add_mw_back_product_details");
		}

		public async Task ParseUrl(string url)
		{
			if (url == null)
			{
				return;
			}

			// For example, the view's Navigating and Navigated events both report the same URL:
			// the first call stores it and may navigate, and the second finds it equal and does
			// nothing.
			if (!string.Equals(DidDoubleNavigation, url))    // check if already been navigated to that url once before
			{
				DidDoubleNavigation = url;

				switch (url)
				{
					// Acceptance is tested first, so a URL holding both the acceptance and
					// cancellation markers counts as acceptance.
					case string s when s.Contains(_mwCompleteUri):
						await GoBackToDashboard("mw_successful_uptake_page");
						await HideLoading();
						break;
					// Markers match anywhere in the URL, but the portal base URL matches only as a
					// whole, compared case-insensitively.
					case string s when s.Contains(_cancelMw) || s.Contains(_errorMw) || string.Equals(AppSettings.PortalBaseUrl.ToLower(), url.ToLower()):
						await GoBackToDashboard("mw_back_to_dashboard");
						await HideLoading();
						break;
				}
			}
		}

		/// <summary>
		/// Failures in tracking, policy refresh or navigation are logged and swallowed, and the
		/// finally block hides the loader on every path.
		/// </summary>
		public async Task GoBackToDashboard(string analyticsEvent)
		{
			try
			{
				if (!string.IsNullOrEmpty(analyticsEvent))
				{
					// Risk code, feature, route and source are fixed values; only the risk key and
					// policy number vary.
					_analyticsService.TrackEvent(analyticsEvent, new Dictionary<string, object>
					{
						{ "risk_code", "VEH" },
						{ "risk_key", RiskKey },
						{ "policy_number", PolicyNumber },
						{ "feature", "motor_warranty" },
						{ "route", "risk_detail_card" },
						{ "source", "add_mw_product_details_vehicle" }
					});
				}

				await _policyService.RefreshPolicyInformation();
				await _navigationService.GoBackToRootAsync();
			}
			catch (System.Exception e)
			{
				Log.Error(e, "Exception when going back to dashboard after motor warranty webview");
			}
			finally
			{
				await HideLoading();
			}
		}

		/// <summary>
		/// Shows the loader before reading parameters; it stays up until PageLoaded or
		/// GoBackToDashboard hides it.
		/// </summary>
		public async void Initialize(INavigationParameters parameters)
		{
			await ShowLoading("Loading...");

			PageTitle = parameters.GetValue<string>(nameof(PageTitle));
			Heading = parameters.GetValue<string>(nameof(Heading));
			URL = parameters.GetValue<string>(nameof(URL));

			// Both keys must be present; otherwise RiskKey and PolicyNumber keep their previous
			// values.
			if (parameters.ContainsKey("risk_key") && parameters.ContainsKey("policy_number"))
			{
				RiskKey = parameters.GetValue<string>("risk_key");
				PolicyNumber = parameters.GetValue<string>("policy_number");
			}

			AnalyticsEvent = parameters.GetValue<string>(nameof(AnalyticsEvent));
		}

		public void OnNavigatedTo(INavigationParameters parameters)
		{
			//Log analytics
			if (!string.IsNullOrEmpty(AnalyticsEvent))
			{
				_analyticsService.TrackEvent(AnalyticsEvent, AnalyticsEventData);
			}
		}
	}
}
