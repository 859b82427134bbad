/*
 * Holds one signup question as a bindable item, where only IsSelected and SelectionImage raise
 * PropertyChanged when set, so a bound view can redraw selection state.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CaltaZo.Mobile.Features.Signup
{
    public class SignupQuestions : INotifyPropertyChanged
    {
        bool _isSelected;
        string _selectionImage;

        public event PropertyChangedEventHandler PropertyChanged;
        
        public SignupConfirmationType ConfirmationType { get; set; }

        public int Key { get; set; }

        public string Description { get; set; }

        public string DescriptionMasked { get; set; }

        public string CustomerDetailKey { get; set; }
        
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                // Raises the event on every set, even when the value is unchanged, since no
                // equality check comes first.
                NotifyPropertyChanged();
            }
        }

        public string SelectionImage
        {
            get => _selectionImage;
            set
            {
                _selectionImage = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// CallerMemberName fills propertyName with the calling property, e.g. "IsSelected" from
        /// that setter.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
