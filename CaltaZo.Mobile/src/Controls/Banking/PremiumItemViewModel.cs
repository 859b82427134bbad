/*
 * Holds one day's premium amount, its day label and its OTNumber, and raises change notifications
 * through SetProperty when each of them is set.
 */
using Prism.Mvvm;
using CaltaZo.Mobile.Features;

namespace CaltaZo.Mobile.Controls.Banking
{
    public class PremiumItemViewModel : BindableBase
    {
        private decimal _premium;

        public string Day
        {
            get { return _day; }
            set { SetProperty(ref _day, value); }
        }

        public decimal Premium
        {
            get { return _premium; }
            set { SetProperty(ref _premium, value); }
        }

        /// <summary>
        /// Recomputed on every read from the stored premium, using ToFormattedCurrency with the
        /// current OTNumber; it has no backing field of its own.
        /// </summary>
        public string PremiumText
        {
            get { return _premium.ToFormattedCurrency(OTNumber); }
        }

        private string _day;
        private string _otNumber;

        public string OTNumber
        {
            get { return _otNumber; }
            set { SetProperty(ref _otNumber, value); }
        }
    }
}
