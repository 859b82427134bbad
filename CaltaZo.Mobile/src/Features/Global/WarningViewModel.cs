using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Global
{
    /// <summary>
    /// Warning screen whose content comes from navigation parameters. Continue runs the caller's
    /// OnContinue step if one was passed, else goes back to the root or one page back.
    /// </summary>
    public class WarningViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private bool _isModalNavigation;
        private string _pageTitle;
        private string _heading;
        private string _message;
        private string _continueButtonText;
        private PageBehaviour _behaviour;
        private Func<INavigationService, Task> _onContinue;

        public WarningViewModel(INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            ContinueCommand = new AsyncCommand(Continue);
        }

        public ICommand ContinueCommand { get; }

        public string PageTitle
        {
            get => _pageTitle;
            set => SetProperty(ref _pageTitle, value);
        }

        public string Heading
        {
            get => _heading;
            set => SetProperty(ref _heading, value);
        }

        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value);
        }

        public string ContinueButtonText
        {
            get => _continueButtonText;
            set => SetProperty(ref _continueButtonText, value);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _isModalNavigation = _navigationService.GetNavigationUriPath().Contains("useModalNavigation");
            PageTitle = parameters.GetValue<string>("PageTitle") ?? "Warning";
            Heading = parameters.GetValue<string>("Heading");
            Message = parameters.GetValue<string>("Message");
            ContinueButtonText = parameters.GetValue<string>("ContinueButtonText") ?? "DONE";
            _behaviour = parameters.GetValue<PageBehaviour>("Behaviour");
            _onContinue = parameters.GetValue<Func<INavigationService, Task>>("OnContinue");
        }

        private async Task Continue()
        {
            if (_onContinue != null) await _onContinue(_navigationService);
            else if (_behaviour == PageBehaviour.BackToRoot) await _navigationService.GoBackToRootAsync();
            else await _navigationService.GoBackAsync(useModalNavigation: _isModalNavigation);
        }
    }
}
