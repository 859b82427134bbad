/*
 * Holds the display state of one OUTthere cover card on the client dashboard. Stored values such
 * as dates, amounts, beneficiary and status raise change notifications through SetProperty, while
 * the text and flag properties are computed from them each time they are read.
 * ReactivateCoverCommand opens the OUTthere landing view. Several card members return fixed false
 * or null values, so those sections stay hidden for this card type.
 */
using CaltaZo.Mobile.Features;
using CaltaZo.Mobile.Features.Client.OUTthere;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Resources;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CaltaZo.Mobile.Features.Client.Dashboard
{
	/// <summary>
	/// Plain data holder for beneficiary and cover period; the InsuranceType that the view model
	/// reads and writes comes from the CardInfo base.
	/// </summary>
	public class OUTthereCardInfo : CardInfo
	{
		public string BeneficiaryName { get; set; }

		public DateTime StartDate { get; set; }

		public DateTime EndDate { get; set; }

		public OUTthereCardInfo() { }
	}
	public class OUTthereCardViewModel : BaseViewModel, ICardViewModel
	{
		private readonly INavigationService _navigationService;
		private string _beneficiaryRelationship;
		private decimal _amountOUTsured;
		private string _beneficiaryName;
		private DateTime _startDate;
		private string _policyCode;
		private CardStatus _status;
		private DateTime _endDate;
		private decimal _premium;
		/// <summary>
		/// Formats with zero decimal places, unlike PremiumText, which uses the default formatting.
		/// </summary>
		public string AmountOUTsuredText => AmountOUTsured.ToFormattedCurrency(0);
		public decimal AmountOUTsured
		{
			get => _amountOUTsured;
			set => SetProperty(ref _amountOUTsured, value);
		}
		public string BeneficiaryName
		{
			get => _beneficiaryName;
			set => SetProperty(ref _beneficiaryName, value);
		}
		public string BeneficiaryRelationship
		{
			get => _beneficiaryRelationship;
			set => SetProperty(ref _beneficiaryRelationship, value);
		}

		public bool IsExpired => this.Status == CardStatus.Expired;

		public string Beneficiary
		{
			get
			{
				// Falls back to the relationship when the name is null, empty or whitespace; the
				// relationship itself may still be null.
				if (!string.IsNullOrWhiteSpace(this.BeneficiaryName))
					return this.BeneficiaryName;
				else
					return this.BeneficiaryRelationship;
			}
		}
		/// <summary>
		/// Uses local time and rounds to the nearest whole day, with midpoints going to the even
		/// number: 30 hours ahead is 1.25 days, which rounds to 1 and gives true; 36 hours is 1.5,
		/// which rounds to 2, and 12 hours is 0.5, which rounds to 0, so both give false.
		/// </summary>
		public bool StartsInOneDay => (int)Math.Round((this.StartDate - DateTime.Now).TotalDays, 0) == 1;
		public bool EndsInOneDay => (int)Math.Round((this.EndDate - DateTime.Now).TotalDays, 0) == 1;
		/// <summary>
		/// Only the start's day number is shown, so a start on day 3 yields "03 - " followed by the
		/// full end date text, and the start's month and year are dropped.
		/// </summary>
		public string DurationText => $"{this.StartDate:dd} - {this.EndDateText}";
		public bool CanReactivate => this.Status == CardStatus.Expired;
		public bool IsPending => this.Status == CardStatus.Pending;
		public CardStatus Status
		{
			get => _status;
			set => SetProperty(ref _status, value);
		}

		public decimal Premium
		{
			get => _premium;
			set => SetProperty(ref _premium, value);
		}

		public string PremiumText => Premium.ToFormattedCurrency();
		public DateTime StartDate
		{
			get => _startDate;
			set => SetProperty(ref _startDate, value);
		}
		public string Description { get; set; }
		public string PolicyCode
		{
			get => _policyCode;
			set => SetProperty(ref _policyCode, value);
		}
		public DateTime EndDate
		{
			get => _endDate;
			set => SetProperty(ref _endDate, value);
		}
		public string StartDateText => StartDate.ToString("dd MMM yyyy");
		public string EndDateText => EndDate.ToString("dd MMM yyyy");

		/// <summary>
		/// Only its InsuranceType is used; it is the backing store for the property below.
		/// </summary>
		private OUTthereCardInfo _outThereInformation = new OUTthereCardInfo();
		public InsuranceType InsuranceType
		{
			get => _outThereInformation.InsuranceType;
			set
			{
				_outThereInformation.InsuranceType = value;
				// Raised by hand because the value lives on another object, so the notification
				// fires even when the value is unchanged.
				RaisePropertyChanged(nameof(InsuranceType));
			}
		}
		public bool ShowProductStatus => false;
		public bool ShowContactPerson => false;
		public string ContactPerson => null;
		public string PolicyHolder => null;
		public bool ShowPolicyHolder => false;
		public bool ShowContactDetailsOrPolicyHolder => false;

		public ICommand ReactivateCoverCommand { get; }

		public OUTthereCardViewModel(INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
		{
			_navigationService = navigationService;
			this.ReactivateCoverCommand = new AsyncCommand(this.ReactivateCover);
		}

		private async Task ReactivateCover()
		{
			await _navigationService.NavigateAsync<OUTthereLandingView>();
		}

		/// <summary>
		/// A new empty list is returned on every read, so items added to it are not kept.
		/// </summary>
		public List<RiskViewModel> Risks => new List<RiskViewModel>();
	}
}
