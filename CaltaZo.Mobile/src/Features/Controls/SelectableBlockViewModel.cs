using System.Windows.Input;
using Prism.Mvvm;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Features.Controls
{
    /// <summary>
    /// One selectable block (a risk to claim on, a kind of quote). A tap flips Selected and hands
    /// the block to RefreshCollectionCommand, so the owner can update the rest of its list.
    /// </summary>
    public class SelectableBlockViewModel : BindableBase
    {
        private string _text;
        private string _description;
        private ItemBlockType _type;
        private bool _selected;

        public SelectableBlockViewModel()
        {
            TappedCommand = new Command(() =>
            {
                Selected = !Selected;
                RefreshCollectionCommand?.Execute(this);
            });
        }

        public ICommand TappedCommand { get; }

        public ICommand RefreshCollectionCommand { get; set; }

        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public ItemBlockType Type
        {
            get => _type;
            set => SetProperty(ref _type, value);
        }

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }

        public int Order { get; set; }
        public string RiskCode { get; set; }
        public string RiskTitle { get; set; }
        public string PolicyKey { get; set; }
        public string ProductCode { get; set; }
        public string FlowCode { get; set; }
        public string ClaimSubType { get; set; }
        public string RiskCategoryCause { get; set; }
    }
}
