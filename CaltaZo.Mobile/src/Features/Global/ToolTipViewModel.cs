using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Global
{
    /// <summary>
    /// Explains one field or figure, with its icon: a font glyph when IsUnicode is passed, else an
    /// image. Close pops the page the way it was pushed.
    /// </summary>
    public class ToolTipViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private bool _isModalNavigation;
        private string _pageTitle;
        private string _heading;
        private string _message;
        private string _icon;
        private bool _showIconImage;
        private string _buttonText;

        public ToolTipViewModel(INavigationService navigationService, IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            CloseCommand = new AsyncCommand(Close);
        }

        public ICommand CloseCommand { get; }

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

        public string Icon
        {
            get => _icon;
            set => SetProperty(ref _icon, value);
        }

        public bool ShowIconImage
        {
            get => _showIconImage;
            set => SetProperty(ref _showIconImage, value);
        }

        public string ButtonText
        {
            get => _buttonText;
            set => SetProperty(ref _buttonText, value);
        }

        public void Initialize(INavigationParameters parameters)
        {
            _isModalNavigation = _navigationService.GetNavigationUriPath().Contains("useModalNavigation");
            PageTitle = parameters.GetValue<string>("PageTitle");
            Heading = parameters.GetValue<string>("Heading");
            Message = parameters.GetValue<string>("Message");
            Icon = parameters.GetValue<string>("Icon");
            ShowIconImage = !parameters.GetValue<bool>("IsUnicode");
            ButtonText = parameters.GetValue<string>("ButtonText") ?? "GOT IT";
        }

        private Task Close()
        {
            return _navigationService.GoBackAsync(useModalNavigation: _isModalNavigation);
        }
    }
}
