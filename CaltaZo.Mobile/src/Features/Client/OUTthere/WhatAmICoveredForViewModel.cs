/*
 * Shows the perils and premium of an OUTthere quote that arrives through navigation parameters,
 * then passes the same object on. Initialize stores the "OUTthereInformation" value unless
 * navigation is coming back, and raises change notifications so the bindings reread Perils and
 * Premium. Perils is rebuilt from the rates lookup on each read. The commands open the terms web
 * view or move on to AboutYourAdventureView.
 */
using CaltaZo.Mobile.Controls;
using CaltaZo.Mobile.Features.Client.SmartDrive.WebView;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Resources;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
	public class WhatAmICoveredForViewModel : BaseViewModel, IInitialize
	{
		#region Fields

		private readonly INavigationService _navigationService;
		private readonly IAnalyticsService _analyticsService;
		private OUTthereInformation _outThereInformation;
		private List<OUTAccordionSource> _perils;

		#endregion Fields

		#region Constructor

		public WhatAmICoveredForViewModel(
			IAnalyticsService analyticsService,
			INavigationService navigationService,
			IPopupNavigation popupNavigation) : base(popupNavigation)
		{
			_navigationService = navigationService;
			_analyticsService = analyticsService;

			InitializeCommands();
		}

		#endregion Constructor

		#region Initialization methods

		public void Initialize(INavigationParameters parameters)
		{
			// When navigating back, the stored information and the bound values are left as they
			// were.
			if (parameters.GetNavigationMode() != NavigationMode.Back)
			{
				_outThereInformation = parameters.GetValue<OUTthereInformation>(
						"OUTthereInformation");

				RaisePropertyChanged(nameof(Perils));
				RaisePropertyChanged(nameof(Premium));
			}
			// This sits outside the check, so the view event is also tracked on back navigation.
			_analyticsService.TrackContentViewEvent("OUTthere What Am I Covered For View", 
				"OUTthere");
		}

		private void InitializeCommands()
		{
			TermsAndConditionsCommand = new AsyncCommand(TermsAndConditions);
			GetCoveredCommand = new AsyncCommand(GetCovered);
		}

		#endregion Initialization methods

		#region Properties

		public List<OUTAccordionSource> Perils
		{
			get
			{
				// Each read builds a fresh list that maps Condition to the header, CoverAmount to
				// the subheader and Definition to the content; without information, an empty list
				// is returned.
				if (_outThereInformation != null)
				{
					return _outThereInformation?.RatesLookup.Perils.Select(p => new OUTAccordionSource
					{
						ContentItem = p.Definition,
						HeaderText = p.Condition,
						SubHeaderText = p.CoverAmount
					}).ToList();
				}

				return new List<OUTAccordionSource>();
			}
			set =>
					SetProperty(ref _perils, value);
		}

		/// <summary>
		/// This is null until information is set, so the premium label stays empty.
		/// </summary>
		public string Premium => _outThereInformation?.Premium.ToFormattedCurrency();

		public ICommand TermsAndConditionsCommand { get; set; }
		public ICommand GetCoveredCommand { get; set; }

		#endregion Properties

		#region Commands

		private async Task TermsAndConditions()
		{
			_analyticsService.TrackEvent("OUTthere Terms And Conditions",
				new Dictionary<string, object>()
				{
					 { "Source",
						 "What Am I Covered For" }
				});

			// The web view reads its heading, page title and address from these three keys.
			await _navigationService.NavigateAsync<SmartDriveWebView>(new NavigationParameters
			{
				{ "Heading", "Terms and conditions" },
				{"PageTitle","Terms and conditions" },
				{"URL", AppSettings.OUTthere.TermsConditionsUrl}
			});
		}

		private async Task GetCovered()
		{
			_analyticsService.TrackEvent("OUTthere Get Covered");

			// The "../" prefix makes Prism remove this page from the stack before it shows
			// AboutYourAdventureView, and the same information object is passed under the key that
			// Initialize reads.
			await _navigationService.NavigateAsync(
				$"../{nameof(AboutYourAdventureView)}",
				parameters: new NavigationParameters
				{
					{
						"OUTthereInformation",
						_outThereInformation
					}
				});
		}

		#endregion Commands
	}
}
