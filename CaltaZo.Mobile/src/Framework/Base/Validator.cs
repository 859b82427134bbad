using System.Collections.Generic;
using System.ComponentModel;

namespace CaltaZo.Mobile.Framework.Base
{
    /// <summary>
    /// The error message of each property by name, bound from XAML as Errors[Name]. A property with
    /// no error gives null. Each change raises "Item[Name]" so a binding on that key updates.
    /// </summary>
    public class Validator : INotifyPropertyChanged
    {
        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();

        public event PropertyChangedEventHandler PropertyChanged;

        public string this[string propertyName]
        {
            get
            {
                return propertyName != null && _errors.TryGetValue(propertyName, out var error) ? error : null;
            }
        }

        public void SetPropertyError(string propertyName, string errorMessage)
        {
            if (string.IsNullOrEmpty(errorMessage))
            {
                ClearPropertyError(propertyName);
                return;
            }

            if (_errors.TryGetValue(propertyName, out var current) && current == errorMessage)
            {
                return;
            }

            _errors[propertyName] = errorMessage;
            RaiseErrorChanged(propertyName);
        }

        public void ClearPropertyError(string propertyName)
        {
            if (propertyName != null && _errors.Remove(propertyName))
            {
                RaiseErrorChanged(propertyName);
            }
        }

        private void RaiseErrorChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs($"Item[{propertyName}]"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
        }
    }
}
