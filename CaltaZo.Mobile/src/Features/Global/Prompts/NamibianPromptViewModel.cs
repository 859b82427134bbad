using System.Threading.Tasks;
using System.Windows.Input;
using CaltaZo.Mobile.Framework.Base;
using CaltaZo.Mobile.Helpers;
using CaltaZo.Mobile.Services.Analytics;
using Prism.Navigation;
using Rg.Plugins.Popup.Contracts;

namespace CaltaZo.Mobile.Features.Global.Prompts
{
    /// <summary>
    /// Shown instead of a quote or new item a Namibian policy holder cannot get in the app: they
    /// are asked to call the Namibian office, or go back.
    /// </summary>
    public class NamibianPromptViewModel : BaseViewModel, IInitialize
    {
        private readonly INavigationService _navigationService;
        private readonly IAnalyticsService _analyticsService;

        public NamibianPromptViewModel(INavigationService navigationService, IAnalyticsService analyticsService,
            IPopupNavigation popupNavigation) : base(popupNavigation)
        {
            _navigationService = navigationService;
            _analyticsService = analyticsService;

            CallCommand = new AsyncCommand(Call);
            CloseCommand = new AsyncCommand(() => _navigationService.GoBackAsync());
        }

        public ICommand CallCommand { get; }
        public ICommand CloseCommand { get; }

        public void Initialize(INavigationParameters parameters)
        {
            _analyticsService.TrackScreen("Namibian Prompt Screen", GetType());
        }

        private Task Call()
        {
            _analyticsService.TrackEvent("Namibian prompt call");
            return CallOUTHelper.CallCaltaZo(true, true);
        }
    }
}
