/*
 * Extends the premium collection view model with a list of product items, and copies the first
 * item's OTNumber into the collection's own OTNumber.
 */
using System.Collections.Generic;
using System.Linq;

namespace CaltaZo.Mobile.Controls.Banking
{
    public class PremiumRichCollectionControlViewModel : PremiumCollectionControlViewModel
    {
        /// <summary>
        /// Leaves OTNumber unchanged when the list is null or empty. The PremiumItems setter
        /// doesn't call this, so callers must run it after they assign the list.
        /// </summary>
        public void SetOTNumber()
        {
            if (PremiumItems != null && PremiumItems.Count > 0)
            {
                this.OTNumber = PremiumItems.First().OTNumber;
            }
        }

        private List<ProductContainerItemViewModel> _premiumItems;
        public List<ProductContainerItemViewModel> PremiumItems
        {
            get { return _premiumItems; }
            set { SetProperty(ref _premiumItems, value); }
        }
    }
}
