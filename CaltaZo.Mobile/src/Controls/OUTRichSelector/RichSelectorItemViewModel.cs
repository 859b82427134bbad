/*
 * Represents one entry in a rich selector as a bindable view model, holding its option together
 * with display text and icon values. Each settable property goes through SetProperty, so bound
 * views are notified on change. The constructor wires SelectThisCommand to SelectThis, which
 * toggles Selected.
 */
using System.Windows.Input;
using Prism.Mvvm;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.OUTRichSelector
{
    public class RichSelectorItemViewModel : BindableBase
    {
        string _itemType, _icon, _iconUrl, _description;
        ControlOption _option;
        bool _selected;

        public ICommand SelectThisCommand { get; }

        public RichSelectorItemViewModel()
        {
            SelectThisCommand = new Command(SelectThis);
        }

        public ControlOption Option
        {
            get => _option;
            set => SetProperty(ref _option, value);
        }

        public string ItemType
        {
            get => _itemType;
            set => SetProperty(ref _itemType, value);
        }

        public string Icon
        {
            get => _icon;
            set => SetProperty(ref _icon, value);
        }

        public string IconUrl
        {
            get => _iconUrl;
            set => SetProperty(ref _iconUrl, value);
        }

        /// <summary>
        /// True for any non-null, non-empty IconUrl, including a whitespace-only string.
        /// </summary>
        public bool HasIconUrl => !string.IsNullOrEmpty(IconUrl);


        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public bool Selected
        {
            get => _selected;
            set => SetProperty(ref _selected, value);
        }

        void SelectThis()
        {
            // Toggles rather than sets, so a second execution deselects the item; nothing here
            // touches other items' Selected values.
            Selected = !Selected;
        }
    }
}
