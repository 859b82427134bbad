/*
 * Holds the bank account details shown on a banking card as bindable properties, plus a command
 * for editing them. Most setters go through Prism's SetProperty, which stores the value and raises
 * PropertyChanged only when the value differs from the current one.
 */
using Prism.Mvvm;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace CaltaZo.Mobile.Controls.Banking
{
    public class BankCardControlViewModel : BindableBase
    {
        private string _bankName;
        private string _accountType;
        private string _accountNumber;
        private string _accountHolderName;
        private string _cannotEditMessage;
        private string _bankCode;
        private int _institute;

        /// <summary>
        /// This is a plain auto-property, so replacing the command raises no PropertyChanged, and
        /// bindings keep the instance they first read.
        /// </summary>
        public ICommand EditBankingDetailsCommand { get; set; }

        public string BankName
        {
            get => _bankName;
            set => SetProperty(ref _bankName, value);
        }

        public string AccountType
        {
            get => _accountType;
            set => SetProperty(ref _accountType, value);
        }

        public string AccountNumber
        {
            get => _accountNumber;
            set => SetProperty(ref _accountNumber, value);
        }

        public string AccountHolderName
        {
            get => _accountHolderName;
            set => SetProperty(ref _accountHolderName, value);
        }

        public string CannotEditMessage
        {
            get => _cannotEditMessage;
            set => SetProperty(ref _cannotEditMessage, value);
        }

        public string BankCode
        {
            get => _bankCode;
            // Unlike the other setters, this one assigns the field directly, so no PropertyChanged
            // is raised when BankCode changes.
            set => _bankCode = value;
        }

        public int Institute
        {
            get => _institute;
            set => SetProperty(ref _institute, value);
        }
    }
}
