/*
 * Backs a cover-quote screen where two sliders pick a cover amount and a number of days, and that
 * pair is matched against the rates fetched from the policy service. InitializeAsync loads the
 * lookup and seeds default slider values. Each value change recomputes the matching rate, the
 * displayed premium and the shared OUTthereInformation record. The two navigation commands pass
 * that same record onward and act only once a matching rate exists, while the slider commands only
 * report analytics.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;
using CaltaZo.Mobile.Framework;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Analytics;
using CaltaZo.Mobile.Services.Api.Policy;
using System.Linq;
using System.Collections.Generic;

namespace CaltaZo.Mobile.Features.Client.OUTthere
{
    public class GetCoverViewModel : BaseViewModel,  IInitializeAsync
    {
        #region Declaration

        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;
        private readonly OUTtherePolicyService _outTherePolicyService;
        private const int _minimum = 1;
        /// <summary>
        /// One instance lasts as long as the view model; UpdateCoverTotal overwrites its quote
        /// fields on every matched rate, and both navigation commands pass this same object.
        /// </summary>
        private readonly OUTthereInformation _outThereInfo;
        /// <summary>
        /// Held in full currency units, 100000 times the slider value; see CoverAmountValue.
        /// </summary>
        private decimal _coverAmountValue;
        private OUTthereLookup _lookup;
        private int _coverDaysValue;
        private string _coverAmount;
        private string _coverDays;
        private string _coverTotal;
        /// <summary>
        /// Null whenever the current amount and days pair has no entry in the lookup rates; both
        /// navigation commands check it before moving on.
        /// </summary>
        private Rate _rate;
        #endregion Declaration

        #region Public Commands
        public ICommand SliderAmountChangedCommand { get; }
        public ICommand AboutYourAdventureCommand { get; }
        public ICommand SliderDaysChangedCommand { get; }
        public ICommand WhatAmICoveredForCommand { get; }

        #endregion Public Commands

        #region Constuctor

        public GetCoverViewModel(OUTtherePolicyService outTherePolicyService, IAnalyticsService analyticsService, INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _outThereInfo = new OUTthereInformation();
            _navigationService = navigationService;
            _analyticsService = analyticsService;
            _outTherePolicyService = outTherePolicyService;

            SliderAmountChangedCommand = new Command<double>(SliderAmountChanged);
            SliderDaysChangedCommand = new Command<double>(SliderDaysChanged);

            AboutYourAdventureCommand = new AsyncCommand(AboutYourAdventure);
            WhatAmICoveredForCommand = new AsyncCommand(WhatAmICoveredFor);

        }

        #endregion

        #region Properties

        public OUTthereLookup Lookup
        {
            get { return _lookup; }
            set { SetProperty(ref _lookup, value); }
        }

        /// <summary>
        /// The slider works in units of 100000. For example, setting 5.0 stores 500000 and formats
        /// 500000 into CoverAmount, and the getter returns 500000 / 100000 = 5. Rates are matched
        /// against the stored, scaled value.
        /// </summary>
        public decimal CoverAmountValue
        {
            get { return _coverAmountValue / 100000; }
            set
            {
                // Text and total are refreshed only when the stored value changes, so setting the
                // same amount again does nothing.
                if (SetProperty(ref _coverAmountValue, value * 100000))
                {
                    CoverAmount = (value * 100000).ToFormattedCurrency();
                    UpdateCoverTotal();
                }
            }
        }

        public int CoverDaysValue
        {
            get { return _coverDaysValue; }
            set
            {
                if (SetProperty(ref _coverDaysValue, value))
                {
                    // For example, 3 gives "3 day/s".
                    CoverDays = $"{value} day/s";
                    UpdateCoverTotal();
                }
            }
        }

        public string CoverAmount
        {
            get { return _coverAmount; }
            set { SetProperty(ref _coverAmount, value); }
        }

        public int Minimum
        {
            get { return _minimum; }
        }

        public string CoverDays
        {
            get { return _coverDays; }
            set { SetProperty(ref _coverDays, value); }
        }

        public Rate Rate
        {
            get { return _rate; }
            set { SetProperty(ref _rate, value); }
        }

        public string CoverTotal
        {
            get { return _coverTotal; }
            set { SetProperty(ref _coverTotal, value); }
        }

        #endregion Properties



        #region Commands

        /// <summary>
        /// Sets each peril's display amount to the scaled stored amount times that peril's
        /// Percentage, for example 500000 × Percentage.
        /// </summary>
        private async Task WhatAmICoveredFor()
        {
            foreach (var item in _lookup.Perils)
            {
                item.CoverAmount = (_coverAmountValue * item.Percentage).ToFormattedCurrency();
            }

            // The peril amounts above are filled even when no rate matches, but navigation needs a
            // match.
            if (_rate != null)
            {
                _analyticsService.TrackEvent("OUTthere What Am I Covered For", null);
                await _navigationService.NavigateAsync<WhatAmICoveredForView>(new NavigationParameters
                {
                    {"OUTthereInformation", _outThereInfo}
                });
            }
        }

        private async Task AboutYourAdventure()
        {

            if (_rate != null)
            {
                _analyticsService.TrackEvent("OUTthere I Am Interested", null);
                await _navigationService.NavigateAsync<AboutYourAdventureView>(new NavigationParameters
                 {
                     {"OUTthereInformation", _outThereInfo}
                 });
            }
        }

        #endregion Commands

        #region Helpers

        private async Task GetLookups()
        {
            // The lookup must be assigned before the two setters, because each setter calls
            // UpdateCoverTotal, which reads _lookup. On first load the first call pairs 500000
            // with days still at 0, and the 5.0, 3 pair is matched only on the second call.
            _lookup = await _outTherePolicyService.GetOUTthereLookup();
            CoverAmountValue = 5.0m;
            CoverDaysValue = 3;
        }

        private void UpdateCoverTotal()
        {
            // Requires exact equality on both the scaled amount and the day count. The result is
            // null if the lookup or its Rates is null, or if no rate matches.
            _rate = _lookup?.Rates?.FirstOrDefault(a => a.CoverAmount == _coverAmountValue && a.NumDays == _coverDaysValue);

            // With no match, CoverTotal and the shared record keep their previous values.
            if (_rate != null)
            {
                CoverTotal = _rate.Premium.ToFormattedCurrency(2);
                _outThereInfo.Premium = _rate.Premium;
                _outThereInfo.NoOfDays = _coverDaysValue;
                _outThereInfo.CoverAmount = _coverAmountValue;
                // Beneficiary is replaced with a fresh empty object on every match.
                _outThereInfo.Beneficiary = new OUTthereBeneficiary();
                _outThereInfo.RatesLookup = _lookup;
            }
        }

        #endregion

        #region INavigation

        public async Task InitializeAsync(INavigationParameters parameters)
        {
            // The view event is sent before the lookup request is awaited.
            _analyticsService.TrackContentViewEvent("OUTthere Premium View", "OUTthere");

            await GetLookups();
        }

        #endregion

        #region Events

        private void SliderAmountChanged(double value)
        {
            // Sends the current CoverAmount text as the Amount value.
            _analyticsService.TrackEvent("OUTthere Slider Cover Amount", new Dictionary<string, object>
            {
                {"Amount", CoverAmount }
            });
        }

        private void SliderDaysChanged(double value)
        {
            // Sends the current CoverDays text, such as "3 day/s", as the Days value.
            _analyticsService.TrackEvent("OUTthere Slider Cover Days", new Dictionary<string, object>
            {
                {"Days", CoverDays }
            });
        }


        #endregion Event
    }


}
