/*
 * A bindable claim card model. Each property setter goes through Prism's SetProperty, which stores
 * the value and raises PropertyChanged only when it differs from the current one, so bound views
 * refresh. TappedCommand is the exception: it is a plain auto-property.
 */
using CaltaZo.Mobile.Features.Controls;
using Prism.Mvvm;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls
{
    public class ClaimCardViewModel : BindableBase
    {
        private int _order;
        private string _text;
        private string _riskCode;
        private string _riskTitle;
        private string _policyKey;
        private string _productCode;
        private string _description;
        private ItemBlockType _itemType;

        /// <summary>
        /// Sets raise no change notification, so a command assigned after a view has bound to this
        /// card is not picked up by that binding.
        /// </summary>
        public ICommand TappedCommand { get; set; }

        /// <summary>
        /// Backed by _itemType; the property name differs from the field name, so bind to Type.
        /// </summary>
        public ItemBlockType Type {
            get => _itemType; 
            set => SetProperty(ref _itemType, value);
        }
        public string ProductCode { 
            get => _productCode; 
            set => SetProperty(ref _productCode, value);
        }
        public string RiskCode {
            get => _riskCode;
            set => SetProperty(ref _riskCode, value);
        }
        public string RiskTitle { 
            get => _riskTitle; 
            set => SetProperty(ref _riskTitle, value);
        }

        public string PolicyKey { 
            get => _policyKey; 
            set => SetProperty(ref _policyKey, value);
        }

        public string Text { 
            get => _text; 
            set => SetProperty(ref _text, value);
        }

        public string Description {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public int Order { 
            get => _order; 
            set => SetProperty(ref _order, value);
        }
    }
}
