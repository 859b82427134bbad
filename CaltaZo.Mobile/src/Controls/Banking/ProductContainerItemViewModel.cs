using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Services.Api.MissedPayments;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.Banking
{
    /// <summary>
    /// One product paid from a bank account, as a ProductContainerItem shows it: name, policy
    /// number, premium, next debit date, any missed payment, and, where IsSelectable, a checkbox
    /// (Toggled) that SetToggled flips while IsToggleEnabled.
    /// </summary>
    public class ProductContainerItemViewModel : BaseViewModel
    {
        private string _productName;
        private string _otNumber;
        private string _debitDate;
        private decimal _premium;
        private string _policyProductKey;
        private bool _isAnnualPremium;
        private bool _isSelectable;
        private bool _toggled;
        private bool _isToggleEnabled = true;
        private MissedPayment _missedPayment;

        public ProductContainerItemViewModel(IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            SetToggled = new Command(() => Toggled = !Toggled, () => IsToggleEnabled);
        }

        public ICommand SetToggled { get; }

        public string ProductName
        {
            get => _productName;
            set => SetProperty(ref _productName, value);
        }

        public string OTNumber
        {
            get => _otNumber;
            set
            {
                SetProperty(ref _otNumber, value);
                RaisePropertyChanged(nameof(PremiumText));
            }
        }

        public string DebitDate
        {
            get => _debitDate;
            set => SetProperty(ref _debitDate, value);
        }

        public decimal Premium
        {
            get => _premium;
            set
            {
                SetProperty(ref _premium, value);
                RaisePropertyChanged(nameof(PremiumText));
            }
        }

        /// <summary>
        /// The premium in the currency of the policy's country.
        /// </summary>
        public string PremiumText => _premium.ToFormattedCurrency(OTNumber);

        public string PolicyProductKey
        {
            get => _policyProductKey;
            set => SetProperty(ref _policyProductKey, value);
        }

        public bool IsAnnualPremium
        {
            get => _isAnnualPremium;
            set => SetProperty(ref _isAnnualPremium, value);
        }

        public bool IsSelectable
        {
            get => _isSelectable;
            set => SetProperty(ref _isSelectable, value);
        }

        public bool Toggled
        {
            get => _toggled;
            set => SetProperty(ref _toggled, value);
        }

        public bool IsToggleEnabled
        {
            get => _isToggleEnabled;
            set
            {
                SetProperty(ref _isToggleEnabled, value);
                ((Command)SetToggled).ChangeCanExecute();
            }
        }

        public MissedPayment MissedPayment
        {
            get => _missedPayment;
            set => SetProperty(ref _missedPayment, value);
        }
    }
}
