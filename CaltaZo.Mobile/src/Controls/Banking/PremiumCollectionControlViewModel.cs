/*
 * Keeps a policy's premium items and builds a per-day summary list from them for display.
 * Assigning PremiumItems hooks its change events, so each item added afterwards is merged into
 * DisplayItems by Day. SetOTNumber copies the first item's OTNumber, which TotalPremiumText then
 * uses to format the total.
 */
using CaltaZo.Mobile.Features;
using Prism.Mvvm;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace CaltaZo.Mobile.Controls.Banking
{
    public class PremiumCollectionControlViewModel : BindableBase
    {
        #region Methods

        /// <summary>
        /// Merges each added item into DisplayItems by Day, creating the list on first use. For
        /// example, adding one item for a day with Premium 10 and then another for the same day
        /// with Premium 5 leaves one entry for that day with Premium 15.
        /// </summary>
        private void PremiumItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (DisplayItems == null)
            {
                DisplayItems = new List<PremiumItemViewModel>();
            }

            // Removals and resets carry no new items, so DisplayItems is left as it is for them.
            if (e.NewItems == null)
            {
                return;
            }

            foreach (var item in e.NewItems)
            {
                var premiumItem = item as PremiumItemViewModel;

                var previous = DisplayItems.FirstOrDefault(x => x.Day.Equals(premiumItem?.Day));

                if (previous != null)
                {
                    // The matched entry is the same object that was first added for that day, so
                    // its Premium also changes as seen through PremiumItems.
                    previous.Premium += premiumItem.Premium;
                }
                else
                {
                    DisplayItems.Add(premiumItem);
                }
            }
        }

        public void SetOTNumber()
        {
            // With a null or empty collection, OTNumber keeps its current value.
            if (PremiumItems != null && PremiumItems.Count > 0)
            {
                OTNumber = PremiumItems?.First().OTNumber;
            }
        }
        #endregion
        #region decimal

        private decimal _totalPremium;

        #endregion

        #region Public Properties

        /// <summary>
        /// Formats the backing total with OTNumber and two decimal places.
        /// </summary>
        public string TotalPremiumText => _totalPremium.ToFormattedCurrency(OTNumber, 2);

        public string OTNumber
        {
            get => _otNumber;
            set => SetProperty(ref _otNumber, value, nameof(OTNumber));
        }

        public decimal TotalPremium
        {
            get => _totalPremium;
            set => SetProperty(ref _totalPremium, value);
        }

        public bool IsAnnualPremium
        {
            get => _isAnnualPremium;
            set => SetProperty(ref _isAnnualPremium, value);
        }

        public ObservableCollection<PremiumItemViewModel> PremiumItems
        {
            get => _premiumItems;
            set
            {
                SetProperty(ref _premiumItems, value, nameof(PremiumItems));

                // Only items added after assignment reach the handler; items already in the new
                // collection raise no change event and are not merged into DisplayItems.
                if (_premiumItems != null)
                {
                    _premiumItems.CollectionChanged += PremiumItemsOnCollectionChanged;
                }
            }
        }

        public List<PremiumItemViewModel> DisplayItems
        {
            get => _displayItems;
            set
            {
                SetProperty(ref _displayItems, value);
            }
        }

        public string PolicyProductKey
        {
            get => _policyProductKey;
            set => SetProperty(ref _policyProductKey, value, nameof(PolicyProductKey));
        }

        #endregion

        #region Fields

        private bool _isAnnualPremium;

        private string _otNumber;

        private string _policyProductKey;

        private ObservableCollection<PremiumItemViewModel> _premiumItems;

        private List<PremiumItemViewModel> _displayItems;
        #endregion
    }
}
