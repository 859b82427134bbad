/*
 * View model for one checkbox row that holds an option, its text, its description and its on/off
 * state. ToggleItemCommand flips Toggled, and the setter calls SelectionChanged only when the
 * stored value really changes. ShowDescriptionCommand shows the description as a short toast
 * through a service taken from the app container, so that container must be ready before
 * construction.
 */
using Prism.Mvvm;
using ScreenDriver.Xamarin.Models.ModuleDefinition.Models;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.CheckboxItem
{
    public class CheckboxItemViewModel : BindableBase
    {
        private readonly IToastMessage _toastMessage;
        private ControlOption _option;
        private string _description = string.Empty;
        private bool _toggled;
        private bool _isDefaultValue;
        private string _text;
        private bool _isItemSeparatorVisible = true;

        public ICommand ShowDescriptionCommand { get; }        
        public ICommand ToggleItemCommand { get; }
        /// <summary>
        /// Receives this instance after the new Toggled value is stored, so handlers read the
        /// updated state.
        /// </summary>
        public Action<CheckboxItemViewModel> SelectionChanged { set; get; }
        public CheckboxItemViewModel()
        {
            _toastMessage = App.AppContainer.Resolve<IToastMessage>();
            ShowDescriptionCommand = new Command(ShowDescription);
            ToggleItemCommand = new Command(ToggleItem);
        }

        public ControlOption Option
        {
            get => _option;
            set => SetProperty(ref _option, value);
        }

        private void ToggleItem()
        {
            Toggled = !_toggled;
        }

        public bool Toggled
        {
            set
            {
                // Keeps the old value because SetProperty overwrites the field before the
                // comparison below.
                bool selectionValue = _toggled;
                SetProperty(ref _toggled, value);

                if (selectionValue != value)
                    SelectionChanged?.Invoke(this);
            }
            get => _toggled;
        }

        public bool IsDefaultValue
        {
            set => SetProperty(ref _isDefaultValue, value);
            get => _isDefaultValue;
        }

        public string Text
        {
            set => SetProperty(ref _text, value);
            get => _text;
        }

        public string Description
        {
            set => SetProperty(ref _description, value);
            get => _description;
        }

        /// <summary>
        /// Description starts as an empty string, so this is false until text other than whitespace
        /// is set.
        /// </summary>
        public bool HasDescription => !string.IsNullOrWhiteSpace(_description);

        private void ShowDescription()
        {
            _toastMessage.ShortAlert(_description);
        }

        public bool IsItemSeparatorVisible
        {
            get => _isItemSeparatorVisible;
            set => SetProperty(ref _isItemSeparatorVisible, value);
        }       
    }    
}
